/*
 * Lists cable records with a search box and remembers the key of the row picked. FillLV stores
 * whether inactive records are included and loads the list. Each later edit of the search box
 * fetches the records again from the cable manager with that stored setting, then keeps only the
 * rows that match the text.
 */
using SafePull.Forms;
using System;
using System.Windows.Forms;

namespace SafePull.Controls
{
    public partial class CablePanel : UserControl
    {
        /// <summary>
        /// Defaults to false, so a search typed before FillLV runs leaves inactive records out.
        /// </summary>
        private bool _showInactive;

        /// <summary>
        /// Stays -1 until a single row is selected, and keeps the last key when the selection is
        /// cleared.
        /// </summary>
        public int SelectedKey = -1;

        public CablePanel()
        {
            InitializeComponent();

            // Width 0 keeps the key column out of sight, and -2 sizes each column to its header
            // text.
            lvCables.Columns.Add("Key", 0);
            lvCables.Columns.Add("Descriptor", -2);
            lvCables.Columns.Add("Specification", -2);
            lvCables.Columns.Add("Voltage", -2);
            lvCables.Columns.Add("Material", -2);
            lvCables.Columns.Add("Size", -2);
            lvCables.Columns.Add("# Cond.", -2);
            lvCables.Columns.Add("WPF", -2);
            lvCables.Columns.Add("O/D (in.)", -2);
            lvCables.Columns.Add("Active", 60);

            // One sort type per column, in column order; ten of each, so a new column needs an
            // entry here too.
            lvCables.Sorter.DataTypes = new int[] { 
                SmartControls.DataType.Int,
                SmartControls.DataType.Text,
                SmartControls.DataType.Text,
                SmartControls.DataType.Text,
                SmartControls.DataType.Text,
                SmartControls.DataType.Text,
                SmartControls.DataType.Int,
                SmartControls.DataType.Decimal,
                SmartControls.DataType.Decimal,
                SmartControls.DataType.Text
            };
            // Starts sorted by descriptor rather than by the hidden key.
            lvCables.Sorter.SortingColumn = 1;

            lvCables.SelectedIndexChanged += new EventHandler(LVISelect);

            tbSearch.TextChanged += new EventHandler(UpdateListing);
        }

        public RecordListView ListView
        {
            get { return lvCables; }
        }              

        public void FillLV(bool showInactive)
        {
            _showInactive = showInactive;
            UpdateListing(null, null);
        }

        private void LVISelect(object sender, EventArgs e)
        {
            if (lvCables.SelectedItems.Count == 1)
            {
                // Only a single selected row updates the cached key.
                SelectedKey = lvCables.GetSelectedItemKey();
            }
        }

        private void UpdateListing(object sender, EventArgs e)
        {
            lvCables.UpdateListing(tbSearch.Text, PullDashboard.CableManager.GetBaseRecords(_showInactive));
        }

        /// <summary>
        /// Reads the live selection instead of the cached SelectedKey.
        /// </summary>
        public int GetSelectedItemKey()
        {
            return lvCables.GetSelectedItemKey();
        }
    }
}
