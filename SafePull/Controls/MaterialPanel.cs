/*
 * Lists material records with a search box and remembers the key of the row picked. FillLV stores
 * the inactive-record setting and loads the list. Each search edit fetches the records again from
 * the material manager and filters them by the text.
 */
using SafePull.Forms;
using System;
using System.Windows.Forms;

namespace SafePull.Controls
{
    public partial class MaterialPanel : UserControl
    {
        private bool _showInactive;

        /// <summary>
        /// Stays -1 until a single row is selected, and keeps its last key when the selection is
        /// cleared.
        /// </summary>
        public int SelectedKey = -1;

        public MaterialPanel()
        {
            InitializeComponent();

            lvMaterials.Columns.Add("Key", 0);
            lvMaterials.Columns.Add("Material", -2);
            lvMaterials.Columns.Add("K Constant", -2);
            lvMaterials.Columns.Add("Active", 60);

            // Four types for four columns; the K constant sorts as a decimal.
            lvMaterials.Sorter.DataTypes = new int[] { 
                SmartControls.DataType.Int,
                SmartControls.DataType.Text,
                SmartControls.DataType.Decimal,
                SmartControls.DataType.Text,
            };
            // Starts sorted by material name rather than by the hidden key.
            lvMaterials.Sorter.SortingColumn = 1;

            lvMaterials.SelectedIndexChanged += new EventHandler(LVISelect);

            tbSearch.TextChanged += new EventHandler(UpdateListing);
        }

        public RecordListView ListView
        {
            get { return lvMaterials; }
        }

        public void FillLV(bool showInactive)
        {
            _showInactive = showInactive;
            UpdateListing(null, null);
        }

        private void LVISelect(object sender, EventArgs e)
        {
            if (lvMaterials.SelectedItems.Count == 1)
            {
                SelectedKey = lvMaterials.GetSelectedItemKey();
            }
        }

        /// <summary>
        /// The only way to read the choice here is SelectedKey or the ListView property, since this
        /// panel has no GetSelectedItemKey.
        /// </summary>
        private void UpdateListing(object sender, EventArgs e)
        {
            lvMaterials.UpdateListing(tbSearch.Text, PullDashboard.MaterialManager.GetBaseRecords(_showInactive));
        }
    }
}
