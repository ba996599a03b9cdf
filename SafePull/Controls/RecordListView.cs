/*
 * Rebuilds a single-select list from a record list, keeping only the records whose text matches
 * the search.
 */
using SafePull.Model;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SafePull.Controls
{
    public partial class RecordListView : SmartControls.SmartListView
    {
        public RecordListView()
        {
            InitializeComponent();

            this.MultiSelect   = false;
            this.FullRowSelect = true;
            this.GridLines     = true;
        }

        /// <summary>
        /// Each record's string array becomes one row, so its order must match the columns the
        /// owning panel added.
        /// </summary>
        public void UpdateListing(string SearchText, List<BaseRecord> recList)
        {
            // Holds back repainting while the rows are cleared and added again, then shows the
            // result once at EndUpdate.
            this.BeginUpdate();
            this.Items.Clear();

            foreach (BaseRecord rec in recList)
            {
                // Empty search text shows every record without calling ContainsText.
                if (SearchText == "" || rec.ContainsText(SearchText))
                {
                    this.Items.Add(GenerateLVI(rec.ToStringArray()));
                }
            }

            this.EndUpdate();
        }
    }
}
