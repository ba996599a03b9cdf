/*
 * Lists materials in a modal dialog and, on Choose, resolves the selected row's key through the
 * dashboard's shared material manager. FillLV loads the panel's rows.
 */
using System;
using System.Windows.Forms;
using SafePull.Model;

namespace SafePull.Forms
{
    /// <summary>
    /// Modal picker. OK with a selected row closes with DialogResult.OK and SelectedMaterial holding that
    /// record.
    /// </summary>
    public partial class ChooseMaterial : SmartControls.SmartForm
    {
        public Material SelectedMaterial = null;

        public ChooseMaterial()
        {
            InitializeComponent();
            this.Icon = PullDashboard.ProgramIcon;
            ProcessControls();
        }

        /// <summary>
        /// Inactive materials appear only when the caller passes true.
        /// </summary>
        public void FillLV(bool showInactive)
        {
            mpMaterials.FillLV(showInactive);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            int key = mpMaterials.ListView.GetSelectedItemKey();
            // Key -1 means no row is selected, so the dialog stays open and SelectedMaterial stays
            // null.
            if (key != -1)
            {
                SelectedMaterial = PullDashboard.MaterialManager.GetMaterial(key);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
