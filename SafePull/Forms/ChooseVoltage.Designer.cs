namespace SafePull.Forms
{
    partial class ChooseVoltage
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
            this.vcpVoltages = new SafePull.Controls.VoltageClassPanel();
            this.btnApply = new SmartControls.SmartButton();
            this.btnCancel = new SmartControls.SmartButton();
            this.SuspendLayout();
            // 
            // vcpVoltages
            // 
            this.vcpVoltages.Location = new System.Drawing.Point(0, 0);
            this.vcpVoltages.Name = "vcpVoltages";
            this.vcpVoltages.Size = new System.Drawing.Size(223, 310);
            this.vcpVoltages.TabIndex = 0;
            // 
            // btnApply
            // 
            this.btnApply.FlatAppearance.BorderSize = 0;
            this.btnApply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnApply.Image = global::SafePull.Properties.Resources.Apply_32x32;
            this.btnApply.Location = new System.Drawing.Point(163, 313);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(42, 42);
            this.btnApply.TabIndex = 1;
            this.btnApply.ToolTipText = "Choose";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Image = global::SafePull.Properties.Resources.Delete_32x32;
            this.btnCancel.Location = new System.Drawing.Point(18, 313);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(42, 42);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.ToolTipText = "Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ChooseVoltage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(223, 358);
            this.Controls.Add(this.vcpVoltages);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseVoltage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose Voltage Class";
            this.ResumeLayout(false);
        }

        private SafePull.Controls.VoltageClassPanel vcpVoltages;
        private SmartControls.SmartButton btnApply;
        private SmartControls.SmartButton btnCancel;
    }
}
