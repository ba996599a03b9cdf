namespace SafePull.Forms
{
    partial class AECable
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tbNumConductors = new SmartControls.SmartByteField();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDescriptor = new SmartControls.SmartField();
            this.cbActive = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnChooseSize = new System.Windows.Forms.Button();
            this.tbCableSize = new SmartControls.SmartField();
            this.label5 = new System.Windows.Forms.Label();
            this.tbWPF = new SmartControls.SmartDoubleField();
            this.tbSpecification = new SmartControls.SmartField();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbOD = new SmartControls.SmartDoubleField();
            this.tbMaterial = new SmartControls.SmartField();
            this.btnChooseMaterial = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.tbVoltage = new SmartControls.SmartField();
            this.btnChooseVoltage = new System.Windows.Forms.Button();
            this.btnApply = new SmartControls.SmartButton();
            this.btnCancel = new SmartControls.SmartButton();
            this.SuspendLayout();
            // 
            // tbNumConductors
            // 
            this.tbNumConductors.Descriptor = "Number of Conductors";
            this.tbNumConductors.InvalidColor = System.Drawing.Color.Yellow;
            this.tbNumConductors.Location = new System.Drawing.Point( 95, 259 );
            this.tbNumConductors.MaxLength = 2;
            this.tbNumConductors.MaxValue = 64;
            this.tbNumConductors.MinLength = 1;
            this.tbNumConductors.MinValue = 1;
            this.tbNumConductors.Name = "tbNumConductors";
            this.tbNumConductors.RegexPattern = null;
            this.tbNumConductors.Required = true;
            this.tbNumConductors.Resizeable = false;
            this.tbNumConductors.Size = new System.Drawing.Size( 75, 23 );
            this.tbNumConductors.TabIndex = 0;
            this.tbNumConductors.ToolTipText = "The number of conductors in the cable. Treat strand bundles as one conductor.";
            this.tbNumConductors.XSizePercentage = 0D;
            this.tbNumConductors.YSizePercentage = 0D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point( 91, 241 );
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size( 79, 15 );
            this.label1.TabIndex = 1;
            this.label1.Text = "# Conductors";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point( 9, 9 );
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size( 61, 15 );
            this.label2.TabIndex = 2;
            this.label2.Text = "Descriptor";
            // 
            // tbDescriptor
            // 
            this.tbDescriptor.Descriptor = "Descriptor";
            this.tbDescriptor.InvalidColor = System.Drawing.Color.Yellow;
            this.tbDescriptor.Location = new System.Drawing.Point( 12, 28 );
            this.tbDescriptor.MinLength = 0;
            this.tbDescriptor.Name = "tbDescriptor";
            this.tbDescriptor.RegexPattern = null;
            this.tbDescriptor.Required = true;
            this.tbDescriptor.Resizeable = false;
            this.tbDescriptor.Size = new System.Drawing.Size( 209, 23 );
            this.tbDescriptor.TabIndex = 3;
            this.tbDescriptor.ToolTipText = "A descriptor to identify this cable.";
            this.tbDescriptor.XSizePercentage = 0D;
            this.tbDescriptor.YSizePercentage = 0D;
            // 
            // cbActive
            // 
            this.cbActive.AutoSize = true;
            this.cbActive.Checked = true;
            this.cbActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbActive.Location = new System.Drawing.Point( 194, 263 );
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size( 15, 14 );
            this.cbActive.TabIndex = 17;
            this.cbActive.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point( 181, 241 );
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size( 40, 15 );
            this.label3.TabIndex = 16;
            this.label3.Text = "Active";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point( 10, 55 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 60, 15 );
            this.label4.TabIndex = 18;
            this.label4.Text = "Cable Size";
            // 
            // btnChooseSize
            // 
            this.btnChooseSize.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnChooseSize.Location = new System.Drawing.Point( 155, 72 );
            this.btnChooseSize.Name = "btnChooseSize";
            this.btnChooseSize.Size = new System.Drawing.Size( 67, 25 );
            this.btnChooseSize.TabIndex = 19;
            this.btnChooseSize.Text = "Choose";
            this.btnChooseSize.UseVisualStyleBackColor = true;
            this.btnChooseSize.Click += new System.EventHandler( this.btnChoose_Click );
            // 
            // tbCableSize
            // 
            this.tbCableSize.Descriptor = "Cable Size";
            this.tbCableSize.InvalidColor = System.Drawing.Color.Empty;
            this.tbCableSize.Location = new System.Drawing.Point( 13, 73 );
            this.tbCableSize.MinLength = 0;
            this.tbCableSize.Name = "tbCableSize";
            this.tbCableSize.ReadOnly = true;
            this.tbCableSize.RegexPattern = null;
            this.tbCableSize.Required = true;
            this.tbCableSize.Resizeable = false;
            this.tbCableSize.Size = new System.Drawing.Size( 138, 23 );
            this.tbCableSize.TabIndex = 20;
            this.tbCableSize.ToolTipText = "The cable size.";
            this.tbCableSize.XSizePercentage = 0D;
            this.tbCableSize.YSizePercentage = 0D;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point( 11, 241 );
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size( 63, 15 );
            this.label5.TabIndex = 21;
            this.label5.Text = "Lbs. / Foot";
            // 
            // tbWPF
            // 
            this.tbWPF.Descriptor = "Pounds per Foot";
            this.tbWPF.InvalidColor = System.Drawing.Color.Yellow;
            this.tbWPF.Location = new System.Drawing.Point( 13, 259 );
            this.tbWPF.MaxLength = 5;
            this.tbWPF.MaxValue = 300D;
            this.tbWPF.MinLength = 0;
            this.tbWPF.MinValue = 0D;
            this.tbWPF.Name = "tbWPF";
            this.tbWPF.RegexPattern = null;
            this.tbWPF.Required = true;
            this.tbWPF.Resizeable = false;
            this.tbWPF.Size = new System.Drawing.Size( 58, 23 );
            this.tbWPF.TabIndex = 24;
            this.tbWPF.ToolTipText = "The weight per foot of the cable, expressed in pounds.";
            this.tbWPF.XSizePercentage = 0D;
            this.tbWPF.YSizePercentage = 0D;
            // 
            // tbSpecification
            // 
            this.tbSpecification.Descriptor = "Specification";
            this.tbSpecification.InvalidColor = System.Drawing.Color.Empty;
            this.tbSpecification.Location = new System.Drawing.Point( 93, 208 );
            this.tbSpecification.MaxLength = 100;
            this.tbSpecification.MinLength = 0;
            this.tbSpecification.Name = "tbSpecification";
            this.tbSpecification.RegexPattern = null;
            this.tbSpecification.Required = false;
            this.tbSpecification.Resizeable = false;
            this.tbSpecification.Size = new System.Drawing.Size( 130, 23 );
            this.tbSpecification.TabIndex = 27;
            this.tbSpecification.ToolTipText = "The cable specification (optional).";
            this.tbSpecification.XSizePercentage = 0D;
            this.tbSpecification.YSizePercentage = 0D;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 90, 190 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 75, 15 );
            this.label6.TabIndex = 25;
            this.label6.Text = "Specification";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point( 10, 100 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 46, 15 );
            this.label7.TabIndex = 29;
            this.label7.Text = "Voltage";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point( 10, 190 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 59, 15 );
            this.label8.TabIndex = 30;
            this.label8.Text = "O / D (in.)";
            // 
            // tbOD
            // 
            this.tbOD.Descriptor = "O / D";
            this.tbOD.InvalidColor = System.Drawing.Color.Yellow;
            this.tbOD.Location = new System.Drawing.Point( 13, 208 );
            this.tbOD.MaxLength = 6;
            this.tbOD.MaxValue = 6D;
            this.tbOD.MinLength = 1;
            this.tbOD.MinValue = 0D;
            this.tbOD.Name = "tbOD";
            this.tbOD.RegexPattern = null;
            this.tbOD.Required = true;
            this.tbOD.Resizeable = false;
            this.tbOD.Size = new System.Drawing.Size( 58, 23 );
            this.tbOD.TabIndex = 34;
            this.tbOD.ToolTipText = "The outer diameter of the cable, expressed in inches.";
            this.tbOD.XSizePercentage = 0D;
            this.tbOD.YSizePercentage = 0D;
            // 
            // tbMaterial
            // 
            this.tbMaterial.Descriptor = "Material";
            this.tbMaterial.InvalidColor = System.Drawing.Color.Empty;
            this.tbMaterial.Location = new System.Drawing.Point( 13, 163 );
            this.tbMaterial.MinLength = 0;
            this.tbMaterial.Name = "tbMaterial";
            this.tbMaterial.ReadOnly = true;
            this.tbMaterial.RegexPattern = null;
            this.tbMaterial.Required = true;
            this.tbMaterial.Resizeable = false;
            this.tbMaterial.Size = new System.Drawing.Size( 138, 23 );
            this.tbMaterial.TabIndex = 37;
            this.tbMaterial.ToolTipText = "The conductor material.";
            this.tbMaterial.XSizePercentage = 0D;
            this.tbMaterial.YSizePercentage = 0D;
            // 
            // btnChooseMaterial
            // 
            this.btnChooseMaterial.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnChooseMaterial.Location = new System.Drawing.Point( 155, 162 );
            this.btnChooseMaterial.Name = "btnChooseMaterial";
            this.btnChooseMaterial.Size = new System.Drawing.Size( 67, 25 );
            this.btnChooseMaterial.TabIndex = 36;
            this.btnChooseMaterial.Text = "Choose";
            this.btnChooseMaterial.UseVisualStyleBackColor = true;
            this.btnChooseMaterial.Click += new System.EventHandler( this.btnChooseMaterial_Click );
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point( 9, 145 );
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size( 50, 15 );
            this.label9.TabIndex = 35;
            this.label9.Text = "Material";
            // 
            // tbVoltage
            // 
            this.tbVoltage.Descriptor = "Voltage";
            this.tbVoltage.InvalidColor = System.Drawing.Color.Empty;
            this.tbVoltage.Location = new System.Drawing.Point( 13, 118 );
            this.tbVoltage.MinLength = 0;
            this.tbVoltage.Name = "tbVoltage";
            this.tbVoltage.ReadOnly = true;
            this.tbVoltage.RegexPattern = null;
            this.tbVoltage.Required = true;
            this.tbVoltage.Resizeable = false;
            this.tbVoltage.Size = new System.Drawing.Size( 138, 23 );
            this.tbVoltage.TabIndex = 39;
            this.tbVoltage.ToolTipText = "The voltage class of the cable.";
            this.tbVoltage.XSizePercentage = 0D;
            this.tbVoltage.YSizePercentage = 0D;
            // 
            // btnChooseVoltage
            // 
            this.btnChooseVoltage.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.btnChooseVoltage.Location = new System.Drawing.Point( 155, 117 );
            this.btnChooseVoltage.Name = "btnChooseVoltage";
            this.btnChooseVoltage.Size = new System.Drawing.Size( 67, 25 );
            this.btnChooseVoltage.TabIndex = 38;
            this.btnChooseVoltage.Text = "Choose";
            this.btnChooseVoltage.UseVisualStyleBackColor = true;
            this.btnChooseVoltage.Click += new System.EventHandler( this.btnChooseVoltage_Click );
            // 
            // btnApply
            // 
            this.btnApply.BGImageColor = null;
            this.btnApply.BGImageGray = null;
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Image = global::SafePull.Properties.Resources.Apply_32x32;
            this.btnApply.Location = new System.Drawing.Point( 141, 291 );
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size( 42, 42 );
            this.btnApply.TabIndex = 32;
            this.btnApply.ToolTipText = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler( this.btnApply_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.BGImageColor = null;
            this.btnCancel.BGImageGray = null;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::SafePull.Properties.Resources.Delete_32x32;
            this.btnCancel.Location = new System.Drawing.Point( 47, 291 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 42, 42 );
            this.btnCancel.TabIndex = 31;
            this.btnCancel.ToolTipText = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // AECable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 233, 341 );
            this.Controls.Add( this.tbVoltage );
            this.Controls.Add( this.btnChooseVoltage );
            this.Controls.Add( this.tbMaterial );
            this.Controls.Add( this.btnChooseMaterial );
            this.Controls.Add( this.label9 );
            this.Controls.Add( this.tbOD );
            this.Controls.Add( this.btnApply );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.label8 );
            this.Controls.Add( this.label7 );
            this.Controls.Add( this.tbSpecification );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.tbWPF );
            this.Controls.Add( this.label5 );
            this.Controls.Add( this.tbCableSize );
            this.Controls.Add( this.btnChooseSize );
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.cbActive );
            this.Controls.Add( this.label3 );
            this.Controls.Add( this.tbDescriptor );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.tbNumConductors );
            this.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AECable";
            this.Text = "AECable";
            this.Controls.SetChildIndex( this.tbNumConductors, 0 );
            this.Controls.SetChildIndex( this.label1, 0 );
            this.Controls.SetChildIndex( this.label2, 0 );
            this.Controls.SetChildIndex( this.tbDescriptor, 0 );
            this.Controls.SetChildIndex( this.label3, 0 );
            this.Controls.SetChildIndex( this.cbActive, 0 );
            this.Controls.SetChildIndex( this.label4, 0 );
            this.Controls.SetChildIndex( this.btnChooseSize, 0 );
            this.Controls.SetChildIndex( this.tbCableSize, 0 );
            this.Controls.SetChildIndex( this.label5, 0 );
            this.Controls.SetChildIndex( this.tbWPF, 0 );
            this.Controls.SetChildIndex( this.label6, 0 );
            this.Controls.SetChildIndex( this.tbSpecification, 0 );
            this.Controls.SetChildIndex( this.label7, 0 );
            this.Controls.SetChildIndex( this.label8, 0 );
            this.Controls.SetChildIndex( this.btnCancel, 0 );
            this.Controls.SetChildIndex( this.btnApply, 0 );
            this.Controls.SetChildIndex( this.tbOD, 0 );
            this.Controls.SetChildIndex( this.label9, 0 );
            this.Controls.SetChildIndex( this.btnChooseMaterial, 0 );
            this.Controls.SetChildIndex( this.tbMaterial, 0 );
            this.Controls.SetChildIndex( this.btnChooseVoltage, 0 );
            this.Controls.SetChildIndex( this.tbVoltage, 0 );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        #endregion

        private SmartControls.SmartByteField tbNumConductors;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SmartControls.SmartField tbDescriptor;
        private System.Windows.Forms.CheckBox cbActive;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnChooseSize;
        private SmartControls.SmartField tbCableSize;
        private System.Windows.Forms.Label label5;
        private SmartControls.SmartDoubleField tbWPF;
        private SmartControls.SmartField tbSpecification;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private SmartControls.SmartButton btnApply;
        private SmartControls.SmartButton btnCancel;
        private SmartControls.SmartDoubleField tbOD;
        private SmartControls.SmartField tbMaterial;
        private System.Windows.Forms.Button btnChooseMaterial;
        private System.Windows.Forms.Label label9;
        private SmartControls.SmartField tbVoltage;
        private System.Windows.Forms.Button btnChooseVoltage;
    }
}
