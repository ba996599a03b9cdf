/*
 * Lists wire-size records with a search box and remembers the key of the row picked. FillLV stores
 * the inactive-record setting and loads the list. Every search edit fetches the records again from
 * the wire-size manager with that setting and filters them by the typed text.
 */
using SafePull.Forms;
using System;
using System.Windows.Forms;

namespace SafePull.Controls
{
    public partial class CableSizePanel : UserControl
    {
        private bool _showInactive;

        /// <summary>
        /// Stays -1 until a single row is selected, and keeps its last key when the selection is
        /// cleared.
        /// </summary>
        public int SelectedKey = -1;

        public CableSizePanel()
        {
            InitializeComponent();

            lvSizes.Columns.Add("Key", 0);
            lvSizes.Columns.Add("Trade Size", -2);
            lvSizes.Columns.Add("Circular Mils", -2);
            lvSizes.Columns.Add("Active", 60);

            // Four types for four columns; circular mils sort as integers and trade sizes as text.
            lvSizes.Sorter.DataTypes = new int[] { 
                SmartControls.DataType.Int,
                SmartControls.DataType.Text,
                SmartControls.DataType.Int,
                SmartControls.DataType.Text
            };
            // Starts sorted by trade size rather than by the hidden key.
            lvSizes.Sorter.SortingColumn = 1;

            lvSizes.SelectedIndexChanged += new EventHandler(LVISelect);

            tbSearch.TextChanged += new EventHandler(UpdateListing);
        }

        public RecordListView ListView
        {
            get { return lvSizes; }
        }

        public void FillLV(bool showInactive)
        {
            _showInactive = showInactive;
            UpdateListing(null, null);
        }

        private void LVISelect(object sender, EventArgs e)
        {
            if (lvSizes.SelectedItems.Count == 1)
            {
                SelectedKey = lvSizes.GetSelectedItemKey();
            }
        }

        private void UpdateListing(object sender, EventArgs e)
        {
            lvSizes.UpdateListing(tbSearch.Text, PullDashboard.WireSizeManager.GetBaseRecords(_showInactive));
        }

        /// <summary>
        /// Reads the live selection instead of the cached SelectedKey.
        /// </summary>
        public int GetSelectedItemKey()
        {
            return lvSizes.GetSelectedItemKey();
        }
    }
}
