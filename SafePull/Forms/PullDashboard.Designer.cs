namespace SafePull.Forms
{
    partial class PullDashboard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewPull = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpenPull = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportReport = new System.Windows.Forms.ToolStripMenuItem();
            this.miReportPDF = new System.Windows.Forms.ToolStripMenuItem();
            this.miReportText = new System.Windows.Forms.ToolStripMenuItem();
            this.miReportXML = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportList = new System.Windows.Forms.ToolStripMenuItem();
            this.miListText = new System.Windows.Forms.ToolStripMenuItem();
            this.miListXML = new System.Windows.Forms.ToolStripMenuItem();
            this.miNewWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.miRecentFiles = new System.Windows.Forms.ToolStripMenuItem();
            this.miSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpConfiguration = new System.Windows.Forms.TabPage();
            this.cpCable = new SafePull.Controls.CablePanel();
            this.cdpConduit = new SafePull.Controls.ConduitPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.tbDescription = new SmartControls.SmartField();
            this.label2 = new System.Windows.Forms.Label();
            this.tbNumCables = new SmartControls.SmartByteField();
            this.label3 = new System.Windows.Forms.Label();
            this.cbLay = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbGlobalCOF = new SmartControls.SmartDoubleField();
            this.label5 = new System.Windows.Forms.Label();
            this.tbBackTension = new SmartControls.SmartIntegerField();
            this.btnApplyConfiguration = new SmartControls.SmartButton();
            this.tpSteps = new System.Windows.Forms.TabPage();
            this.lvSteps = new SmartControls.SmartListView();
            this.chStep = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.chTension = new System.Windows.Forms.ColumnHeader();
            this.chSWBP = new System.Windows.Forms.ColumnHeader();
            this.chDescription = new System.Windows.Forms.ColumnHeader();
            this.gbStep = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbStepDescription = new SmartControls.SmartField();
            this.label7 = new System.Windows.Forms.Label();
            this.tbStepCOF = new SmartControls.SmartDoubleField();
            this.rbPull = new System.Windows.Forms.RadioButton();
            this.rbBend = new System.Windows.Forms.RadioButton();
            this.ppStep = new SafePull.Forms.PullPanel();
            this.bpStep = new SafePull.Controls.BendPanel();
            this.btnAddStep = new System.Windows.Forms.Button();
            this.btnRemoveStep = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnReverse = new System.Windows.Forms.Button();
            this.tbResults = new System.Windows.Forms.TextBox();
            this.tpCables = new System.Windows.Forms.TabPage();
            this.cpLibrary = new SafePull.Controls.CablePanel();
            this.cbShowInactive = new System.Windows.Forms.CheckBox();
            this.btnAddCable = new System.Windows.Forms.Button();
            this.btnEditCable = new System.Windows.Forms.Button();
            this.msMain.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.tpConfiguration.SuspendLayout();
            this.tpSteps.SuspendLayout();
            this.gbStep.SuspendLayout();
            this.tpCables.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(944, 24);
            this.msMain.TabIndex = 0;
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miNewPull,
            this.miOpenPull,
            this.miSave,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miExportReport,
            this.miExportList,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miNewWindow,
            this.miRecentFiles,
            this.miSettings});
            this.miFile.Name = "miFile";
            this.miFile.Text = "&File";
            this.miFile.DropDownOpening += new System.EventHandler(this.miFile_DropDownOpening);
            // 
            // miNewPull
            // 
            this.miNewPull.Name = "miNewPull";
            this.miNewPull.Text = "New Pull...";
            this.miNewPull.Click += new System.EventHandler(this.miNewPull_Click);
            // 
            // miOpenPull
            // 
            this.miOpenPull.Name = "miOpenPull";
            this.miOpenPull.Text = "Open Pull...";
            this.miOpenPull.Click += new System.EventHandler(this.miOpenPull_Click);
            // 
            // miSave
            // 
            this.miSave.Enabled = false;
            this.miSave.Name = "miSave";
            this.miSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.miSave.Text = "Save";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miExportReport
            // 
            this.miExportReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miReportPDF,
            this.miReportText,
            this.miReportXML});
            this.miExportReport.Enabled = false;
            this.miExportReport.Name = "miExportReport";
            this.miExportReport.Text = "Export Report";
            // 
            // miReportPDF
            // 
            this.miReportPDF.Name = "miReportPDF";
            this.miReportPDF.Text = "PDF...";
            this.miReportPDF.Click += new System.EventHandler(this.miReportPDF_Click);
            // 
            // miReportText
            // 
            this.miReportText.Name = "miReportText";
            this.miReportText.Text = "Text...";
            this.miReportText.Click += new System.EventHandler(this.miReportText_Click);
            // 
            // miReportXML
            // 
            this.miReportXML.Name = "miReportXML";
            this.miReportXML.Text = "XML Spreadsheet...";
            this.miReportXML.Click += new System.EventHandler(this.miReportXML_Click);
            // 
            // miExportList
            // 
            this.miExportList.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miListText,
            this.miListXML});
            this.miExportList.Name = "miExportList";
            this.miExportList.Text = "Export List";
            // 
            // miListText
            // 
            this.miListText.Name = "miListText";
            this.miListText.Text = "Text...";
            this.miListText.Click += new System.EventHandler(this.miListText_Click);
            // 
            // miListXML
            // 
            this.miListXML.Name = "miListXML";
            this.miListXML.Text = "XML Spreadsheet...";
            this.miListXML.Click += new System.EventHandler(this.miListXML_Click);
            // 
            // miNewWindow
            // 
            this.miNewWindow.Name = "miNewWindow";
            this.miNewWindow.Text = "New Window";
            this.miNewWindow.Click += new System.EventHandler(this.miNewWindow_Click);
            // 
            // miRecentFiles
            // 
            this.miRecentFiles.Name = "miRecentFiles";
            this.miRecentFiles.Text = "Recent Files";
            // 
            // miSettings
            // 
            this.miSettings.Name = "miSettings";
            this.miSettings.Text = "Settings...";
            this.miSettings.Click += new System.EventHandler(this.miSettings_Click);
            // 
            // tcMain
            // 
            this.tcMain.Controls.Add(this.tpConfiguration);
            this.tcMain.Controls.Add(this.tpSteps);
            this.tcMain.Controls.Add(this.tpCables);
            this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcMain.Location = new System.Drawing.Point(0, 24);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(944, 477);
            this.tcMain.TabIndex = 1;
            // 
            // tpConfiguration
            // 
            this.tpConfiguration.Controls.Add(this.cpCable);
            this.tpConfiguration.Controls.Add(this.cdpConduit);
            this.tpConfiguration.Controls.Add(this.label1);
            this.tpConfiguration.Controls.Add(this.tbDescription);
            this.tpConfiguration.Controls.Add(this.label2);
            this.tpConfiguration.Controls.Add(this.tbNumCables);
            this.tpConfiguration.Controls.Add(this.label3);
            this.tpConfiguration.Controls.Add(this.cbLay);
            this.tpConfiguration.Controls.Add(this.label4);
            this.tpConfiguration.Controls.Add(this.tbGlobalCOF);
            this.tpConfiguration.Controls.Add(this.label5);
            this.tpConfiguration.Controls.Add(this.tbBackTension);
            this.tpConfiguration.Controls.Add(this.btnApplyConfiguration);
            this.tpConfiguration.Location = new System.Drawing.Point(4, 24);
            this.tpConfiguration.Name = "tpConfiguration";
            this.tpConfiguration.Size = new System.Drawing.Size(936, 449);
            this.tpConfiguration.TabIndex = 0;
            this.tpConfiguration.Text = "Configuration";
            // 
            // cpCable
            // 
            this.cpCable.Location = new System.Drawing.Point(3, 3);
            this.cpCable.Name = "cpCable";
            this.cpCable.Size = new System.Drawing.Size(627, 440);
            this.cpCable.TabIndex = 0;
            // 
            // cdpConduit
            // 
            this.cdpConduit.Location = new System.Drawing.Point(636, 3);
            this.cdpConduit.Name = "cdpConduit";
            this.cdpConduit.Size = new System.Drawing.Size(295, 281);
            this.cdpConduit.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(642, 291);
            this.label1.Name = "label1";
            this.label1.Text = "Description";
            // 
            // tbDescription
            // 
            this.tbDescription.Descriptor = "Description";
            this.tbDescription.InvalidColor = System.Drawing.Color.Yellow;
            this.tbDescription.Location = new System.Drawing.Point(770, 288);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(155, 23);
            this.tbDescription.TabIndex = 2;
            this.tbDescription.ToolTipText = "A description of the pull (optional).";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(642, 320);
            this.label2.Name = "label2";
            this.label2.Text = "# of Cables";
            // 
            // tbNumCables
            // 
            this.tbNumCables.Descriptor = "Number of Cables";
            this.tbNumCables.InvalidColor = System.Drawing.Color.Yellow;
            this.tbNumCables.Location = new System.Drawing.Point(770, 317);
            this.tbNumCables.MaxLength = 3;
            this.tbNumCables.MaxValue = 255;
            this.tbNumCables.MinLength = 1;
            this.tbNumCables.MinValue = 1;
            this.tbNumCables.Name = "tbNumCables";
            this.tbNumCables.Required = true;
            this.tbNumCables.Size = new System.Drawing.Size(60, 23);
            this.tbNumCables.TabIndex = 3;
            this.tbNumCables.Text = "1";
            this.tbNumCables.ToolTipText = "The number of cables in the bundle.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(642, 349);
            this.label3.Name = "label3";
            this.label3.Text = "Cable Lay";
            // 
            // cbLay
            // 
            this.cbLay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLay.Items.AddRange(new object[] {
            "Single",
            "Double",
            "Triplex",
            "Cradle",
            "Diamond"});
            this.cbLay.Location = new System.Drawing.Point(770, 346);
            this.cbLay.Name = "cbLay";
            this.cbLay.Size = new System.Drawing.Size(100, 23);
            this.cbLay.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(642, 378);
            this.label4.Name = "label4";
            this.label4.Text = "Global COF";
            // 
            // tbGlobalCOF
            // 
            this.tbGlobalCOF.Descriptor = "Global COF";
            this.tbGlobalCOF.InvalidColor = System.Drawing.Color.Yellow;
            this.tbGlobalCOF.Location = new System.Drawing.Point(770, 375);
            this.tbGlobalCOF.MaxLength = 6;
            this.tbGlobalCOF.MaxValue = 1D;
            this.tbGlobalCOF.MinLength = 1;
            this.tbGlobalCOF.MinValue = 0D;
            this.tbGlobalCOF.Name = "tbGlobalCOF";
            this.tbGlobalCOF.Required = true;
            this.tbGlobalCOF.Size = new System.Drawing.Size(60, 23);
            this.tbGlobalCOF.TabIndex = 5;
            this.tbGlobalCOF.Text = "0.5";
            this.tbGlobalCOF.ToolTipText = "The coefficient of friction of the pull; each new step starts with it.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(642, 407);
            this.label5.Name = "label5";
            this.label5.Text = "Back Tension (lbs.)";
            // 
            // tbBackTension
            // 
            this.tbBackTension.Descriptor = "Reel Back Tension";
            this.tbBackTension.InvalidColor = System.Drawing.Color.Yellow;
            this.tbBackTension.Location = new System.Drawing.Point(770, 404);
            this.tbBackTension.MaxLength = 6;
            this.tbBackTension.MaxValue = 100000;
            this.tbBackTension.MinLength = 1;
            this.tbBackTension.MinValue = 0;
            this.tbBackTension.Name = "tbBackTension";
            this.tbBackTension.Required = true;
            this.tbBackTension.Size = new System.Drawing.Size(60, 23);
            this.tbBackTension.TabIndex = 6;
            this.tbBackTension.Text = "0";
            this.tbBackTension.ToolTipText = "The back tension of the reel, expressed in pounds.";
            // 
            // btnApplyConfiguration
            // 
            this.btnApplyConfiguration.Enabled = false;
            this.btnApplyConfiguration.FlatAppearance.BorderSize = 0;
            this.btnApplyConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApplyConfiguration.Image = global::SafePull.Properties.Resources.Apply_32x32;
            this.btnApplyConfiguration.Location = new System.Drawing.Point(883, 395);
            this.btnApplyConfiguration.Name = "btnApplyConfiguration";
            this.btnApplyConfiguration.Size = new System.Drawing.Size(42, 42);
            this.btnApplyConfiguration.TabIndex = 7;
            this.btnApplyConfiguration.ToolTipText = "Apply this configuration to the open pull";
            this.btnApplyConfiguration.Click += new System.EventHandler(this.btnApplyConfiguration_Click);
            // 
            // tpSteps
            // 
            this.tpSteps.Controls.Add(this.lvSteps);
            this.tpSteps.Controls.Add(this.gbStep);
            this.tpSteps.Controls.Add(this.tbResults);
            this.tpSteps.Location = new System.Drawing.Point(4, 24);
            this.tpSteps.Name = "tpSteps";
            this.tpSteps.Size = new System.Drawing.Size(936, 449);
            this.tpSteps.TabIndex = 1;
            this.tpSteps.Text = "Steps";
            // 
            // lvSteps
            // 
            this.lvSteps.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chStep,
            this.chType,
            this.chTension,
            this.chSWBP,
            this.chDescription});
            this.lvSteps.ColumnHeaderColor = System.Drawing.Color.LightGray;
            this.lvSteps.FullRowSelect = true;
            this.lvSteps.GridLines = true;
            this.lvSteps.HideSelection = false;
            this.lvSteps.Location = new System.Drawing.Point(6, 6);
            this.lvSteps.MultiSelect = false;
            this.lvSteps.Name = "lvSteps";
            this.lvSteps.OddRowColor = System.Drawing.Color.LightGray;
            this.lvSteps.OwnerDraw = true;
            this.lvSteps.Size = new System.Drawing.Size(560, 290);
            this.lvSteps.Sorter.DataTypes = new int[] {
            SmartControls.DataType.Int,
            SmartControls.DataType.Text,
            SmartControls.DataType.Text,
            SmartControls.DataType.Int,
            SmartControls.DataType.Text};
            this.lvSteps.TabIndex = 0;
            this.lvSteps.View = System.Windows.Forms.View.Details;
            // 
            // chStep
            // 
            this.chStep.Text = "Step";
            this.chStep.Width = 45;
            // 
            // chType
            // 
            this.chType.Text = "Type";
            this.chType.Width = 55;
            // 
            // chTension
            // 
            this.chTension.Text = "Tension (step, cumulative)";
            this.chTension.Width = 170;
            // 
            // chSWBP
            // 
            this.chSWBP.Text = "SWBP";
            this.chSWBP.Width = 60;
            // 
            // chDescription
            // 
            this.chDescription.Text = "Description";
            this.chDescription.Width = 220;
            // 
            // gbStep
            // 
            this.gbStep.Controls.Add(this.label6);
            this.gbStep.Controls.Add(this.tbStepDescription);
            this.gbStep.Controls.Add(this.label7);
            this.gbStep.Controls.Add(this.tbStepCOF);
            this.gbStep.Controls.Add(this.rbPull);
            this.gbStep.Controls.Add(this.rbBend);
            this.gbStep.Controls.Add(this.ppStep);
            this.gbStep.Controls.Add(this.bpStep);
            this.gbStep.Controls.Add(this.btnAddStep);
            this.gbStep.Controls.Add(this.btnRemoveStep);
            this.gbStep.Controls.Add(this.btnMoveUp);
            this.gbStep.Controls.Add(this.btnMoveDown);
            this.gbStep.Controls.Add(this.btnReverse);
            this.gbStep.Enabled = false;
            this.gbStep.Location = new System.Drawing.Point(6, 300);
            this.gbStep.Name = "gbStep";
            this.gbStep.Size = new System.Drawing.Size(560, 143);
            this.gbStep.TabIndex = 1;
            this.gbStep.TabStop = false;
            this.gbStep.Text = "Step";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 25);
            this.label6.Name = "label6";
            this.label6.Text = "Description";
            // 
            // tbStepDescription
            // 
            this.tbStepDescription.Descriptor = "Step Description";
            this.tbStepDescription.InvalidColor = System.Drawing.Color.Yellow;
            this.tbStepDescription.Location = new System.Drawing.Point(90, 22);
            this.tbStepDescription.Name = "tbStepDescription";
            this.tbStepDescription.Size = new System.Drawing.Size(260, 23);
            this.tbStepDescription.TabIndex = 0;
            this.tbStepDescription.ToolTipText = "A description of the step (optional).";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(370, 25);
            this.label7.Name = "label7";
            this.label7.Text = "COF";
            // 
            // tbStepCOF
            // 
            this.tbStepCOF.Descriptor = "Step COF";
            this.tbStepCOF.InvalidColor = System.Drawing.Color.Yellow;
            this.tbStepCOF.Location = new System.Drawing.Point(410, 22);
            this.tbStepCOF.MaxLength = 6;
            this.tbStepCOF.MaxValue = 1D;
            this.tbStepCOF.MinLength = 1;
            this.tbStepCOF.MinValue = 0D;
            this.tbStepCOF.Name = "tbStepCOF";
            this.tbStepCOF.Size = new System.Drawing.Size(60, 23);
            this.tbStepCOF.TabIndex = 1;
            this.tbStepCOF.ToolTipText = "The coefficient of friction of this step.";
            // 
            // rbPull
            // 
            this.rbPull.Checked = true;
            this.rbPull.Location = new System.Drawing.Point(12, 56);
            this.rbPull.Name = "rbPull";
            this.rbPull.Size = new System.Drawing.Size(62, 24);
            this.rbPull.TabIndex = 2;
            this.rbPull.TabStop = true;
            this.rbPull.Text = "Pull";
            this.rbPull.CheckedChanged += new System.EventHandler(this.rbPull_CheckedChanged);
            // 
            // rbBend
            // 
            this.rbBend.Location = new System.Drawing.Point(12, 84);
            this.rbBend.Name = "rbBend";
            this.rbBend.Size = new System.Drawing.Size(62, 24);
            this.rbBend.TabIndex = 3;
            this.rbBend.Text = "Bend";
            // 
            // ppStep
            // 
            this.ppStep.Location = new System.Drawing.Point(80, 52);
            this.ppStep.Name = "ppStep";
            this.ppStep.Size = new System.Drawing.Size(175, 58);
            this.ppStep.TabIndex = 4;
            // 
            // bpStep
            // 
            this.bpStep.Location = new System.Drawing.Point(80, 52);
            this.bpStep.Name = "bpStep";
            this.bpStep.Size = new System.Drawing.Size(175, 29);
            this.bpStep.TabIndex = 5;
            this.bpStep.Visible = false;
            // 
            // btnAddStep
            // 
            this.btnAddStep.Location = new System.Drawing.Point(270, 56);
            this.btnAddStep.Name = "btnAddStep";
            this.btnAddStep.Size = new System.Drawing.Size(85, 27);
            this.btnAddStep.TabIndex = 6;
            this.btnAddStep.Text = "Add";
            this.btnAddStep.Click += new System.EventHandler(this.btnAddStep_Click);
            // 
            // btnRemoveStep
            // 
            this.btnRemoveStep.Location = new System.Drawing.Point(270, 95);
            this.btnRemoveStep.Name = "btnRemoveStep";
            this.btnRemoveStep.Size = new System.Drawing.Size(85, 27);
            this.btnRemoveStep.TabIndex = 7;
            this.btnRemoveStep.Text = "Remove";
            this.btnRemoveStep.Click += new System.EventHandler(this.btnRemoveStep_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Location = new System.Drawing.Point(365, 56);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(85, 27);
            this.btnMoveUp.TabIndex = 8;
            this.btnMoveUp.Text = "Move Up";
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Location = new System.Drawing.Point(365, 95);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(85, 27);
            this.btnMoveDown.TabIndex = 9;
            this.btnMoveDown.Text = "Move Down";
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnReverse
            // 
            this.btnReverse.Location = new System.Drawing.Point(460, 56);
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.Size = new System.Drawing.Size(85, 27);
            this.btnReverse.TabIndex = 10;
            this.btnReverse.Text = "Reverse";
            this.btnReverse.Click += new System.EventHandler(this.btnReverse_Click);
            // 
            // tbResults
            // 
            this.tbResults.Location = new System.Drawing.Point(572, 6);
            this.tbResults.Multiline = true;
            this.tbResults.Name = "tbResults";
            this.tbResults.ReadOnly = true;
            this.tbResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbResults.Size = new System.Drawing.Size(358, 437);
            this.tbResults.TabIndex = 2;
            // 
            // tpCables
            // 
            this.tpCables.Controls.Add(this.cpLibrary);
            this.tpCables.Controls.Add(this.cbShowInactive);
            this.tpCables.Controls.Add(this.btnAddCable);
            this.tpCables.Controls.Add(this.btnEditCable);
            this.tpCables.Location = new System.Drawing.Point(4, 24);
            this.tpCables.Name = "tpCables";
            this.tpCables.Size = new System.Drawing.Size(936, 449);
            this.tpCables.TabIndex = 2;
            this.tpCables.Text = "Cables";
            // 
            // cpLibrary
            // 
            this.cpLibrary.Location = new System.Drawing.Point(3, 3);
            this.cpLibrary.Name = "cpLibrary";
            this.cpLibrary.Size = new System.Drawing.Size(627, 440);
            this.cpLibrary.TabIndex = 0;
            // 
            // cbShowInactive
            // 
            this.cbShowInactive.AutoSize = true;
            this.cbShowInactive.Location = new System.Drawing.Point(642, 9);
            this.cbShowInactive.Name = "cbShowInactive";
            this.cbShowInactive.TabIndex = 1;
            this.cbShowInactive.Text = "Show inactive";
            this.cbShowInactive.CheckedChanged += new System.EventHandler(this.cbShowInactive_CheckedChanged);
            // 
            // btnAddCable
            // 
            this.btnAddCable.Location = new System.Drawing.Point(642, 40);
            this.btnAddCable.Name = "btnAddCable";
            this.btnAddCable.Size = new System.Drawing.Size(110, 27);
            this.btnAddCable.TabIndex = 2;
            this.btnAddCable.Text = "Add Cable...";
            this.btnAddCable.Click += new System.EventHandler(this.btnAddCable_Click);
            // 
            // btnEditCable
            // 
            this.btnEditCable.Location = new System.Drawing.Point(642, 75);
            this.btnEditCable.Name = "btnEditCable";
            this.btnEditCable.Size = new System.Drawing.Size(110, 27);
            this.btnEditCable.TabIndex = 3;
            this.btnEditCable.Text = "Edit Cable...";
            this.btnEditCable.Click += new System.EventHandler(this.btnEditCable_Click);
            // 
            // PullDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(944, 501);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.msMain);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.msMain;
            this.MaximizeBox = false;
            this.Name = "PullDashboard";
            this.Text = "SafePull";
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.tpConfiguration.ResumeLayout(false);
            this.tpConfiguration.PerformLayout();
            this.tpSteps.ResumeLayout(false);
            this.tpSteps.PerformLayout();
            this.gbStep.ResumeLayout(false);
            this.gbStep.PerformLayout();
            this.tpCables.ResumeLayout(false);
            this.tpCables.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miNewPull;
        private System.Windows.Forms.ToolStripMenuItem miOpenPull;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem miExportReport;
        private System.Windows.Forms.ToolStripMenuItem miReportPDF;
        private System.Windows.Forms.ToolStripMenuItem miReportText;
        private System.Windows.Forms.ToolStripMenuItem miReportXML;
        private System.Windows.Forms.ToolStripMenuItem miExportList;
        private System.Windows.Forms.ToolStripMenuItem miListText;
        private System.Windows.Forms.ToolStripMenuItem miListXML;
        private System.Windows.Forms.ToolStripMenuItem miNewWindow;
        private System.Windows.Forms.ToolStripMenuItem miRecentFiles;
        private System.Windows.Forms.ToolStripMenuItem miSettings;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpConfiguration;
        private SafePull.Controls.CablePanel cpCable;
        private SafePull.Controls.ConduitPanel cdpConduit;
        private System.Windows.Forms.Label label1;
        private SmartControls.SmartField tbDescription;
        private System.Windows.Forms.Label label2;
        private SmartControls.SmartByteField tbNumCables;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbLay;
        private System.Windows.Forms.Label label4;
        private SmartControls.SmartDoubleField tbGlobalCOF;
        private System.Windows.Forms.Label label5;
        private SmartControls.SmartIntegerField tbBackTension;
        private SmartControls.SmartButton btnApplyConfiguration;
        private System.Windows.Forms.TabPage tpSteps;
        private SmartControls.SmartListView lvSteps;
        private System.Windows.Forms.ColumnHeader chStep;
        private System.Windows.Forms.ColumnHeader chType;
        private System.Windows.Forms.ColumnHeader chTension;
        private System.Windows.Forms.ColumnHeader chSWBP;
        private System.Windows.Forms.ColumnHeader chDescription;
        private System.Windows.Forms.GroupBox gbStep;
        private System.Windows.Forms.Label label6;
        private SmartControls.SmartField tbStepDescription;
        private System.Windows.Forms.Label label7;
        private SmartControls.SmartDoubleField tbStepCOF;
        private System.Windows.Forms.RadioButton rbPull;
        private System.Windows.Forms.RadioButton rbBend;
        private SafePull.Forms.PullPanel ppStep;
        private SafePull.Controls.BendPanel bpStep;
        private System.Windows.Forms.Button btnAddStep;
        private System.Windows.Forms.Button btnRemoveStep;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnReverse;
        private System.Windows.Forms.TextBox tbResults;
        private System.Windows.Forms.TabPage tpCables;
        private SafePull.Controls.CablePanel cpLibrary;
        private System.Windows.Forms.CheckBox cbShowInactive;
        private System.Windows.Forms.Button btnAddCable;
        private System.Windows.Forms.Button btnEditCable;
    }
}
