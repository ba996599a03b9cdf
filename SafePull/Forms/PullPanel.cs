/*
 * Small panel with two integer entry fields for one pull section: its length and its change in
 * elevation, both in feet. The properties convert between the field text and short values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SafePull.Forms
{
    public class PullPanel : UserControl
    {
        private IContainer components = null;
        private SmartControls.SmartIntegerField tbPullLength;
        private Label label1;
        private Label label4;
        private SmartControls.SmartIntegerField tbDeltaY;

        public PullPanel()
        {
            InitializeComponent();
        }

        #region Properties
        public short PullLength
        {
            // Int16.Parse throws a FormatException on empty or non-numeric text, and this field is
            // not required, so an empty entry can reach this getter.
            get { return Int16.Parse( tbPullLength.Text ); }
            set { tbPullLength.Text = value.ToString(); }
        }

        public short DeltaY
        {
            get { return Int16.Parse( tbDeltaY.Text ); }
            set { tbDeltaY.Text = value.ToString(); }
        }

        public string PanelText
        {
            // Delta Y text comes first, then pull length, with no separator.
            get { return tbDeltaY.Text + tbPullLength.Text; }
        }
        #endregion

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.tbPullLength = new SmartControls.SmartIntegerField();
            this.label1 = new Label();
            this.label4 = new Label();
            this.tbDeltaY = new SmartControls.SmartIntegerField();
            this.SuspendLayout();
            // 
            // tbPullLength
            // 
            this.tbPullLength.Descriptor = "Pull Length";
            this.tbPullLength.InvalidColor = Color.Yellow;
            this.tbPullLength.Location = new Point( 122, 3 );
            this.tbPullLength.MaxLength = 5;
            this.tbPullLength.MaxValue = 32767;
            this.tbPullLength.MinLength = 1;
            this.tbPullLength.MinValue = 0;
            this.tbPullLength.Name = "tbPullLength";
            this.tbPullLength.RegexPattern = null;
            this.tbPullLength.Required = false;
            this.tbPullLength.Resizeable = false;
            this.tbPullLength.Size = new Size( 50, 23 );
            this.tbPullLength.TabIndex = 1;
            this.tbPullLength.ToolTipText = "The length of this pull section, expressed in feet.";
            this.tbPullLength.XSizePercentage = 0D;
            this.tbPullLength.YSizePercentage = 0D;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 3, 6 );
            this.label1.Name = "label1";
            this.label1.Size = new Size( 98, 15 );
            this.label1.TabIndex = 2;
            this.label1.Text = "Pull Length (feet)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 3, 36 );
            this.label4.Name = "label4";
            this.label4.Size = new Size( 75, 15 );
            this.label4.TabIndex = 8;
            this.label4.Text = "Delta Y (feet)";
            // 
            // tbDeltaY
            // 
            this.tbDeltaY.Descriptor = "Delta Y";
            this.tbDeltaY.InvalidColor = Color.Yellow;
            this.tbDeltaY.Location = new Point( 122, 32 );
            this.tbDeltaY.MaxLength = 6;
            this.tbDeltaY.MaxValue = 32767;
            this.tbDeltaY.MinLength = 1;
            this.tbDeltaY.MinValue = -32767;
            this.tbDeltaY.Name = "tbDeltaY";
            this.tbDeltaY.RegexPattern = null;
            this.tbDeltaY.Required = false;
            this.tbDeltaY.Resizeable = false;
            this.tbDeltaY.Size = new Size( 50, 23 );
            this.tbDeltaY.TabIndex = 7;
            this.tbDeltaY.ToolTipText = "The change in elevation from point A of the pull, to point B of the pull, expressed in feet. If pulling downward, express Delta Y as a negative number.";
            this.tbDeltaY.XSizePercentage = 0D;
            this.tbDeltaY.YSizePercentage = 0D;
            // 
            // PullPanel
            // 
            this.AutoScaleDimensions = new SizeF( 7F, 15F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add( this.label4 );
            this.Controls.Add( this.tbDeltaY );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.tbPullLength );
            this.Font = new Font( "Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            this.Name = "PullPanel";
            this.Size = new Size( 175, 58 );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
