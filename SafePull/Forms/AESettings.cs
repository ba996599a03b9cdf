/*
 * Shows a settings dialog that loads the values in PullDashboard.CurrentSetting into its controls
 * and records a text snapshot of them, so that FormClosing can run CheckUnsaved against later
 * edits. Apply validates the controls and builds NewSetting, then closes with DialogResult.OK.
 * Reset fills the controls from a freshly constructed Setting but applies nothing. The update
 * button starts a Checker that is given this form as its Updateable, and the result returns
 * through CheckedForUpdate, which re-enables the button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartControls;
using SafePull.Model;
using ErrorHandler;
using ProductRegistration;
using Update;
using Debugger;

namespace SafePull.Forms
{
    public class AESettings : SmartForm, Update.Updateable
    {
        /// <summary>
        /// Freshly constructed Setting whose property values serve only as the source for the Reset
        /// button.
        /// </summary>
        private Setting DefaultSetting;
        private System.ComponentModel.IContainer components;
        private CheckBox cbForeground;
        private CheckBox cbAutoSave;
        private CheckBox cbUpdate;
        private SmartButton btnApply;
        private SmartButton btnCancel;
        private SmartField tbDelimeter;
        private Label label1;
        private SmartButton btnReset;
        private CheckBox cbListRecent;
        private Label label2;
        private SmartDoubleField tbSafetyFactor;
        private CheckBox cbSuppress;
        private GroupBox groupBox1;
        private Button btnUpdate;
        /// <summary>
        /// Stays null until Apply passes validation, so callers should read it only after a
        /// DialogResult of OK.
        /// </summary>
        public Setting NewSetting { get; set; }
        public AESettings() : base()
        {
            InitializeComponent();
            DefaultSetting = new Setting();
            Icon = PullDashboard.ProgramIcon;
            ProcessControls();
            this.FormClosing += CheckUnsaved;
            Setting setting = PullDashboard.CurrentSetting;
            tbDelimeter.Text = setting.ExportDelimeter;
            cbAutoSave.Checked = setting.AutoSave;
            cbForeground.Checked = setting.KeepInForeground;
            cbUpdate.Checked = setting.CheckUpdate;
            cbListRecent.Checked = setting.RecentFilesEnabled;
            tbSafetyFactor.Text = setting.SafetyFactor.ToString();
            cbSuppress.Checked = setting.SuppressWarning;
            // The snapshot is taken after every control is filled, so the loaded values themselves
            // never count as an edit.
            _originalText = GetText();
        }
        public override string GetText()
        {
            // Joins the control states with no separators into one comparison key; for example,
            // True, False, True, True, ",", "0.8" and False give "TrueFalseTrueTrue,0.8False".
            return cbListRecent.Checked.ToString() + cbAutoSave.Checked.ToString() + cbForeground.Checked.ToString() + cbUpdate.Checked.ToString() +
                    tbDelimeter.Text + tbSafetyFactor.Text + cbSuppress.Checked.ToString();
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// float.Parse throws on text it cannot read, so this runs only after ValidateControls has
        /// passed (safety factor required, 0 to 1, at most 5 characters). RecordKey, RecentFiles
        /// and RecordSet are carried over from the current setting so they survive the dialog.
        /// </summary>
        Setting GenerateNewSetting()
        {
            return new Setting
            {
                RecordKey = PullDashboard.CurrentSetting.RecordKey,
                AutoSave = cbAutoSave.Checked,
                KeepInForeground = cbForeground.Checked,
                CheckUpdate = cbUpdate.Checked,
                ExportDelimeter = tbDelimeter.Text,
                RecentFiles = PullDashboard.CurrentSetting.RecentFiles,
                RecordSet = PullDashboard.CurrentSetting.RecordSet,
                RecentFilesEnabled = cbListRecent.Checked,
                SafetyFactor = float.Parse(tbSafetyFactor.Text),
                SuppressWarning = cbSuppress.Checked
            };
        }
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (ValidateControls())
            {
                NewSetting = GenerateNewSetting();
                // Marks the edits as kept before Close raises FormClosing and its unsaved check.
                _saved = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            new ErrorDialog("Invalid Input", Icon);
        }

        /// <summary>
        /// Changes only the controls; the defaults take effect only if Apply follows.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            cbAutoSave.Checked = DefaultSetting.AutoSave;
            cbForeground.Checked = DefaultSetting.KeepInForeground;
            cbUpdate.Checked = DefaultSetting.CheckUpdate;
            tbDelimeter.Text = DefaultSetting.ExportDelimeter;
            cbListRecent.Checked = DefaultSetting.RecentFilesEnabled;
            tbSafetyFactor.Text = DefaultSetting.SafetyFactor.ToString();
            cbSuppress.Checked = DefaultSetting.SuppressWarning;
        }
        /// <summary>
        /// Called back by the Checker; a result of 1 means the latest version is installed, and any
        /// other code goes to PullDashboard.ProcessUpdateResult.
        /// </summary>
        public void CheckedForUpdate(int result)
        {
            if (result == 1)
                CustomMessaging.CustomMessager.ShowMessage(CustomMessaging.MessageCategory.Notice, "Version Check", "You are using the latest version of this application.", PullDashboard.ProgramIcon);
            else
            PullDashboard.ProcessUpdateResult(result);
            btnUpdate.Enabled = true;
            btnUpdate.Text = "Check Update";
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            new Checker(URL.VersionCheck, Licensing.ProductName, Licensing.ProductVersion, this);
            // Disabling the button blocks a second check until CheckedForUpdate runs.
            btnUpdate.Enabled = false;
            btnUpdate.Text = "Checking...";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.cbForeground = new System.Windows.Forms.CheckBox();
            this.cbAutoSave = new System.Windows.Forms.CheckBox();
            this.cbUpdate = new System.Windows.Forms.CheckBox();
            this.btnApply = new SmartControls.SmartButton();
            this.btnCancel = new SmartControls.SmartButton();
            this.tbDelimeter = new SmartControls.SmartField();
            this.label1 = new System.Windows.Forms.Label();
            this.btnReset = new SmartControls.SmartButton();
            this.cbListRecent = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSafetyFactor = new SmartControls.SmartDoubleField();
            this.cbSuppress = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbForeground
            // 
            this.cbForeground.AutoSize = true;
            this.cbForeground.Location = new System.Drawing.Point(12, 12);
            this.cbForeground.Name = "cbForeground";
            this.cbForeground.Size = new System.Drawing.Size(194, 19);
            this.cbForeground.TabIndex = 0;
            this.cbForeground.Text = "Keep Application in Foreground";
            this.cbForeground.UseVisualStyleBackColor = true;
            // 
            // cbAutoSave
            // 
            this.cbAutoSave.AutoSize = true;
            this.cbAutoSave.Location = new System.Drawing.Point(12, 60);
            this.cbAutoSave.Name = "cbAutoSave";
            this.cbAutoSave.Size = new System.Drawing.Size(180, 19);
            this.cbAutoSave.TabIndex = 1;
            this.cbAutoSave.Text = "Auto-save After Modification";
            this.cbAutoSave.UseVisualStyleBackColor = true;
            // 
            // cbUpdate
            // 
            this.cbUpdate.AutoSize = true;
            this.cbUpdate.Location = new System.Drawing.Point(6, 22);
            this.cbUpdate.Name = "cbUpdate";
            this.cbUpdate.Size = new System.Drawing.Size(182, 19);
            this.cbUpdate.TabIndex = 2;
            this.cbUpdate.Text = "Check for Updates on Launch";
            this.cbUpdate.UseVisualStyleBackColor = true;
            // 
            // btnApply
            // 
            this.btnApply.BGImageColor = null;
            this.btnApply.BGImageGray = null;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Image = global::SafePull.Properties.Resources.Apply_32x32;
            this.btnApply.Location = new System.Drawing.Point(169, 269);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(42, 42);
            this.btnApply.TabIndex = 23;
            this.btnApply.ToolTipText = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BGImageColor = null;
            this.btnCancel.BGImageGray = null;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::SafePull.Properties.Resources.Delete_32x32;
            this.btnCancel.Location = new System.Drawing.Point(12, 269);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(42, 42);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.ToolTipText = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tbDelimeter
            // 
            this.tbDelimeter.Descriptor = "Text Export Delimeter";
            this.tbDelimeter.InvalidColor = System.Drawing.Color.Empty;
            this.tbDelimeter.Location = new System.Drawing.Point(134, 235);
            this.tbDelimeter.MaxLength = 5;
            this.tbDelimeter.MinLength = 1;
            this.tbDelimeter.Name = "tbDelimeter";
            this.tbDelimeter.RegexPattern = null;
            this.tbDelimeter.Required = true;
            this.tbDelimeter.Resizeable = false;
            this.tbDelimeter.Size = new System.Drawing.Size(47, 23);
            this.tbDelimeter.TabIndex = 24;
            this.tbDelimeter.ToolTipText = "The character(s) used to separate columns in listview text exports.";
            this.tbDelimeter.XSizePercentage = 0D;
            this.tbDelimeter.YSizePercentage = 0D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 241);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 15);
            this.label1.TabIndex = 25;
            this.label1.Text = "Text Export Delimeter";
            // 
            // btnReset
            // 
            this.btnReset.BGImageColor = null;
            this.btnReset.BGImageGray = null;
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Image = global::SafePull.Properties.Resources.reset_32x32;
            this.btnReset.Location = new System.Drawing.Point(91, 269);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(42, 42);
            this.btnReset.TabIndex = 26;
            this.btnReset.ToolTipText = "Apply Default Settings";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // cbListRecent
            // 
            this.cbListRecent.AutoSize = true;
            this.cbListRecent.Location = new System.Drawing.Point(12, 36);
            this.cbListRecent.Name = "cbListRecent";
            this.cbListRecent.Size = new System.Drawing.Size(109, 19);
            this.cbListRecent.TabIndex = 27;
            this.cbListRecent.Text = "List Recent Files";
            this.cbListRecent.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 211);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 15);
            this.label2.TabIndex = 29;
            this.label2.Text = "Pull Safety Factor";
            // 
            // tbSafetyFactor
            // 
            this.tbSafetyFactor.Descriptor = "Pull Safety Factor";
            this.tbSafetyFactor.InvalidColor = System.Drawing.Color.Empty;
            this.tbSafetyFactor.Location = new System.Drawing.Point(134, 205);
            this.tbSafetyFactor.MaxLength = 5;
            this.tbSafetyFactor.MaxValue = 1D;
            this.tbSafetyFactor.MinLength = 1;
            this.tbSafetyFactor.MinValue = 0D;
            this.tbSafetyFactor.Name = "tbSafetyFactor";
            this.tbSafetyFactor.RegexPattern = null;
            this.tbSafetyFactor.Required = true;
            this.tbSafetyFactor.Resizeable = false;
            this.tbSafetyFactor.Size = new System.Drawing.Size(47, 23);
            this.tbSafetyFactor.TabIndex = 30;
            this.tbSafetyFactor.Text = "0.8";
            this.tbSafetyFactor.ToolTipText = "Cable pulls with tension exceeding the safety factor multiplied by the maxiumum " +
    "allowable tension will be flagged for redesign.";
            this.tbSafetyFactor.XSizePercentage = 0D;
            this.tbSafetyFactor.YSizePercentage = 0D;
            // 
            // cbSuppress
            // 
            this.cbSuppress.AutoSize = true;
            this.cbSuppress.Location = new System.Drawing.Point(12, 84);
            this.cbSuppress.Name = "cbSuppress";
            this.cbSuppress.Size = new System.Drawing.Size(198, 19);
            this.cbSuppress.TabIndex = 31;
            this.cbSuppress.Text = "Suppress Threshold Exceedances";
            this.cbSuppress.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnUpdate);
            this.groupBox1.Controls.Add(this.cbUpdate);
            this.groupBox1.Location = new System.Drawing.Point(12, 109);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 90);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Application Updates";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(24, 47);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(152, 35);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "Check for Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // AESettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 316);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbSuppress);
            this.Controls.Add(this.tbSafetyFactor);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbListRecent);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbDelimeter);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.cbAutoSave);
            this.Controls.Add(this.cbForeground);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AESettings";
            this.Text = "Adjust Settings";
            this.Controls.SetChildIndex(this.cbForeground, 0);
            this.Controls.SetChildIndex(this.cbAutoSave, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnApply, 0);
            this.Controls.SetChildIndex(this.tbDelimeter, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.Controls.SetChildIndex(this.cbListRecent, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.tbSafetyFactor, 0);
            this.Controls.SetChildIndex(this.cbSuppress, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
