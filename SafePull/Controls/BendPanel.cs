/*
 * Wraps one integer text field as a bend-angle editor, in degrees.
 */
using System.Windows.Forms;

namespace SafePull.Controls
{
    public partial class BendPanel : UserControl
    {
        public BendPanel()
        {
            InitializeComponent();
        }

        public byte BendAngle
        {
            get
            {
                // Parses the raw text: empty or non-numeric text throws, and so does any value
                // above 255.
                return byte.Parse(tbBendAngle.Text);
            }
            set
            {
                tbBendAngle.Text = value.ToString();
            }
        }

        public string PanelText
        {
            get
            {
                return tbBendAngle.Text;
            }
        }
    }
}
