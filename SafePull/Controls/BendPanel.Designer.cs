namespace SafePull.Controls
{
    partial class BendPanel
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
            this.tbBendAngle = new SmartControls.SmartIntegerField();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tbBendAngle
            // 
            this.tbBendAngle.Descriptor = "Bend Angle";
            this.tbBendAngle.InvalidColor = System.Drawing.Color.Yellow;
            this.tbBendAngle.Location = new System.Drawing.Point(122, 3);
            this.tbBendAngle.MaxLength = 3;
            this.tbBendAngle.MaxValue = 180;
            this.tbBendAngle.MinLength = 1;
            this.tbBendAngle.MinValue = 0;
            this.tbBendAngle.Name = "tbBendAngle";
            this.tbBendAngle.RegexPattern = null;
            this.tbBendAngle.Required = false;
            this.tbBendAngle.Resizeable = false;
            this.tbBendAngle.Size = new System.Drawing.Size(50, 23);
            this.tbBendAngle.TabIndex = 0;
            this.tbBendAngle.ToolTipText = "The bend angle, expressed in degrees.";
            this.tbBendAngle.XSizePercentage = 0D;
            this.tbBendAngle.YSizePercentage = 0D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Bend Angle (deg)";
            // 
            // BendPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbBendAngle);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "BendPanel";
            this.Size = new System.Drawing.Size(175, 29);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SmartControls.SmartIntegerField tbBendAngle;
        private System.Windows.Forms.Label label1;
    }
}
