/*
 * Lists voltage-class records with a search box and remembers the key of the row picked. FillLV
 * stores the inactive-record setting and loads the list. Each search edit fetches the records
 * again from the voltage-class manager and filters them by the text.
 */
using SafePull.Forms;
using System;
using System.Windows.Forms;

namespace SafePull.Controls
{
    public partial class VoltageClassPanel : UserControl
    {
        private bool _showInactive;

        /// <summary>
        /// Stays -1 until a single row is selected, and keeps its last key when the selection is
        /// cleared.
        /// </summary>
        public int SelectedKey = -1;

        public VoltageClassPanel()
        {
            InitializeComponent();

            lvVoltages.Columns.Add("Key", 0);
            lvVoltages.Columns.Add("Voltage Class", -2);
            lvVoltages.Columns.Add("Active", 60);

            // Three types for three columns: the hidden key, the class name and the active flag.
            lvVoltages.Sorter.DataTypes = new int[] { 
                SmartControls.DataType.Int,
                SmartControls.DataType.Text,
                SmartControls.DataType.Text
            };
            // Starts sorted by voltage class rather than by the hidden key.
            lvVoltages.Sorter.SortingColumn = 1;

            lvVoltages.SelectedIndexChanged += new EventHandler(LVISelect);

            tbSearch.TextChanged += new EventHandler(UpdateListing);
        }

        public RecordListView ListView
        {
            get { return lvVoltages; }
        }

        public void FillLV(bool showInactive)
        {
            _showInactive = showInactive;
            UpdateListing(null, null);
        }

        private void LVISelect(object sender, EventArgs e)
        {
            if (lvVoltages.SelectedItems.Count == 1)
            {
                SelectedKey = lvVoltages.GetSelectedItemKey();
            }
        }

        private void UpdateListing(object sender, EventArgs e)
        {
            lvVoltages.UpdateListing(tbSearch.Text, PullDashboard.VoltageClassManager.GetBaseRecords(_showInactive));
        }

        /// <summary>
        /// Reads the live selection instead of the cached SelectedKey.
        /// </summary>
        public int GetSelectedItemKey()
        {
            return lvVoltages.GetSelectedItemKey();
        }
    }
}
