/*
 * Lists cable sizes in a modal dialog. FillLV loads the panel's rows, and Choose resolves the
 * selected key through the shared wire size manager into a WireSize.
 */
using System;
using System.Windows.Forms;
using SafePull.Model;

namespace SafePull.Forms
{
    /// <summary>
    /// Modal picker. OK with a selected row closes with DialogResult.OK and SelectedSize holding that
    /// record.
    /// </summary>
    public partial class ChooseWireSize : SmartControls.SmartForm
    {
        public WireSize SelectedSize = null;

        public ChooseWireSize()
        {
            InitializeComponent();
            this.Icon = PullDashboard.ProgramIcon;
            ProcessControls();
        }

        /// <summary>
        /// The fixed false argument leaves callers no way to ask for inactive sizes.
        /// </summary>
        public void FillLV()
        {
            cspSizes.FillLV(false);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            int key = cspSizes.ListView.GetSelectedItemKey();
            // With key -1 nothing is chosen and the dialog stays open.
            if (key != -1)
            {
                SelectedSize = PullDashboard.WireSizeManager.GetWireSize(key);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
