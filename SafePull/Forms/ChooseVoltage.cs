/*
 * Lists voltage classes in a modal dialog. FillLV loads the panel's rows, and Choose resolves the
 * selected key through the shared voltage class manager.
 */
using System;
using System.Windows.Forms;
using SafePull.Model;

namespace SafePull.Forms
{
    /// <summary>
    /// Modal picker. OK with a selected row closes with DialogResult.OK and SelectedVoltage holding that
    /// record.
    /// </summary>
    public partial class ChooseVoltage : SmartControls.SmartForm
    {
        public VoltageClass SelectedVoltage = null;

        public ChooseVoltage()
        {
            InitializeComponent();
            this.Icon = PullDashboard.ProgramIcon;
            ProcessControls();
        }

        /// <summary>
        /// The false argument is fixed here, so callers cannot ask for inactive rows.
        /// </summary>
        public void FillLV()
        {
            vcpVoltages.FillLV(false);
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            int key = vcpVoltages.ListView.GetSelectedItemKey();
            // Key -1 means no row is selected, and the dialog then stays open.
            if (key != -1)
            {
                SelectedVoltage = (VoltageClass)PullDashboard.VoltageClassManager.GetBaseRecord(key);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
