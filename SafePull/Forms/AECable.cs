/*
 * Lets the user add a new cable record or edit an existing one. The parameterless constructor
 * builds an empty Add form, and the edit constructor chains to it, loads the cable's wire size,
 * material and voltage records through their managers, and fills the fields. Size, voltage and
 * material are read-only fields that only the Choose buttons set, and those handlers keep the
 * picked record objects in private fields. Apply validates the form, builds an attribute
 * dictionary from the fields and those records, and hands a new Cable to the cable manager's
 * record set.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using SafePull.Model;

namespace SafePull.Forms
{
    public partial class AECable : SmartControls.SmartForm
    {
        /// <summary>
        /// These hold the records picked through the Choose dialogs, or loaded in edit mode, and
        /// Apply reads their RecordKey values.
        /// </summary>
        private WireSize _selectedSize = null;
        private Material _selectedMaterial = null;
        private VoltageClass _selectedVoltage = null;
        /// <summary>
        /// A value of -1 marks add mode, and Apply then takes the record set's next key.
        /// </summary>
        private int _cableKey = -1;
        /// <summary>
        /// Stays null until Apply succeeds, so callers should read it only after a DialogResult of
        /// OK.
        /// </summary>
        public Cable Cable = null;

        public AECable()
        {
            InitializeComponent();
            this.Icon = PullDashboard.ProgramIcon;

            this.FormClosing += CheckUnsaved;
            this.Text = "Add Cable";
            ProcessControls();
            // Snapshot of the initial field values, taken after ProcessControls has run.
            _originalText = GetText();
        }

        public AECable( Cable toEdit )
            : this()
        {
            _cableKey = toEdit.RecordKey;
            _selectedSize = (WireSize)PullDashboard.WireSizeManager.GetBaseRecord( toEdit.WireSizeKey );
            _selectedMaterial = (Material)PullDashboard.MaterialManager.GetBaseRecord( toEdit.CableMaterialKey );
            _selectedVoltage = (VoltageClass)PullDashboard.VoltageClassManager.GetBaseRecord( toEdit.VoltageKey );

            tbDescriptor.Text = toEdit.Descriptor;
            tbNumConductors.Text = toEdit.NumberOfConductors.ToString();
            tbCableSize.Text = _selectedSize.TradeSize;
            tbVoltage.Text = _selectedVoltage.Voltage;
            cbActive.Checked = toEdit.Active;
            tbOD.Text = toEdit.OuterDiameter.ToString();
            tbSpecification.Text = toEdit.Specification;
            tbWPF.Text = toEdit.WeightPerFoot.ToString();
            tbMaterial.Text = _selectedMaterial.MaterialName;

            this.Text = "Edit Cable";
            // Taken again after the fields are filled, so the snapshot holds the loaded cable
            // rather than the empty form built by this().
            _originalText = GetText();
        }

        public override string GetText()
        {
            // Joins every field value, plus the Active flag as True or False, with no separators.
            return tbCableSize.Text + tbDescriptor.Text + tbNumConductors.Text + tbVoltage.Text + cbActive.Checked.ToString() +
                   tbSpecification.Text + tbWPF.Text + tbOD.Text + tbMaterial.Text;
        }

        //  Declare event handlers
        #region Events
        private void btnChoose_Click( object sender, EventArgs e )
        {
            using( ChooseWireSize cws = new ChooseWireSize() )
            {
                cws.FillLV();
                DialogResult result = cws.ShowDialog();
                // On any other result the earlier selection and the field text stay unchanged.
                if( result == DialogResult.OK )
                {
                    _selectedSize = cws.SelectedSize;
                    tbCableSize.Text = _selectedSize.TradeSize;
                }
            }
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            // Closing with Cancel leaves Cable null.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnApply_Click( object sender, EventArgs e )
        {
            if( ValidateControls() )
            {
                // Set before Close, which raises FormClosing and so runs CheckUnsaved with the
                // flag already set.
                _saved = true;

                Dictionary<string, string> record = new Dictionary<string, string>();
                record.Add( Cable.att_Descriptor, tbDescriptor.Text );
                record.Add( Cable.att_MaterialKey, _selectedMaterial.RecordKey.ToString() );
                record.Add( Cable.att_NOC, tbNumConductors.Text );
                record.Add( Cable.att_OuterDiameter, tbOD.Text );
                record.Add( Cable.att_Spec, tbSpecification.Text );
                record.Add( Cable.att_VoltageKey, _selectedVoltage.RecordKey.ToString() );
                record.Add( Cable.att_WireSizeKey, _selectedSize.RecordKey.ToString() );
                record.Add( Cable.att_WPF, tbWPF.Text );

                // For example, editing a cable with key 7 keeps 7, while a new cable gets NextKey
                // instead.
                _cableKey = ( _cableKey == -1 ? PullDashboard.CableManager.RecordSet.NextKey : _cableKey );

                Cable = new Cable( record, _cableKey, cbActive.Checked );

                //Send record to manager, check if update was ok
                Debugger.DBG.PrintLine( PullDashboard.CableManager.RecordSet.UpdateRecord( Cable, true ).ToString() );

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
                new ErrorHandler.ErrorDialog( "Invalid Input", this.Icon );
        }

        private void btnChooseMaterial_Click( object sender, EventArgs e )
        {
            using( ChooseMaterial cm = new ChooseMaterial() )
            {
                cm.FillLV( false );
                DialogResult result = cm.ShowDialog();
                if( result == DialogResult.OK )
                {
                    // As with the size picker, a result other than OK keeps the previous material.
                    _selectedMaterial = cm.SelectedMaterial;
                    tbMaterial.Text = _selectedMaterial.MaterialName;
                }
            }
        }
        private void btnChooseVoltage_Click( object sender, EventArgs e )
        {
            using( ChooseVoltage cv = new ChooseVoltage() )
            {
                cv.FillLV();
                DialogResult result = cv.ShowDialog();
                if( result == DialogResult.OK )
                {
                    _selectedVoltage = cv.SelectedVoltage;
                    tbVoltage.Text = _selectedVoltage.Voltage;
                }
            }
        }
        #endregion
    }
}
