/*
 * Lists conduit records with a search box and remembers the key of the row picked. FillLV stores
 * the inactive-record setting and loads the list. Each search edit fetches the records again from
 * the conduit manager with that setting and keeps only the rows that match the text.
 */
using SafePull.Forms;
using System;
using System.Windows.Forms;

namespace SafePull.Controls
{
    public partial class ConduitPanel : UserControl
    {
        private bool _showInactive;

        /// <summary>
        /// Stays -1 until a single row is selected, and keeps its last key when the selection is
        /// cleared.
        /// </summary>
        public int SelectedKey = -1;

        public ConduitPanel()
        {
            InitializeComponent();

            lvConduits.Columns.Add("Key", 0);
            lvConduits.Columns.Add("Diameter (in.)", -2);
            lvConduits.Columns.Add("Bending Radius (in.)", -2);
            lvConduits.Columns.Add("Active", 60);

            // Four types for four columns; diameter and bending radius sort as decimals, so 10
            // sorts after 2.
            lvConduits.Sorter.DataTypes = new int[] { 
                SmartControls.DataType.Int,
                SmartControls.DataType.Decimal,
                SmartControls.DataType.Decimal,
                SmartControls.DataType.Text
            };
            // Starts sorted by diameter rather than by the hidden key.
            lvConduits.Sorter.SortingColumn = 1;

            lvConduits.SelectedIndexChanged += new EventHandler(LVISelect);

            tbSearch.TextChanged += new EventHandler(UpdateListing);
        }

        public RecordListView ListView
        {
            get { return lvConduits; }
        }

        public void FillLV(bool showInactive)
        {
            _showInactive = showInactive;
            UpdateListing(null, null);
        }

        private void LVISelect(object sender, EventArgs e)
        {
            if (lvConduits.SelectedItems.Count == 1)
            {
                SelectedKey = lvConduits.GetSelectedItemKey();
            }
        }

        private void UpdateListing(object sender, EventArgs e)
        {
            lvConduits.UpdateListing(tbSearch.Text, PullDashboard.ConduitManager.GetBaseRecords(_showInactive));
        }

        /// <summary>
        /// Reads the live selection instead of the cached SelectedKey.
        /// </summary>
        public int GetSelectedItemKey()
        {
            return lvConduits.GetSelectedItemKey();
        }
    }
}
