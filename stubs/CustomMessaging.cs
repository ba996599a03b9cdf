// Stand-in for the maker's CustomMessaging library (not available here): a modal message box
// with the program's icon.
using System.Drawing;
using System.Windows.Forms;

namespace CustomMessaging
{
    public enum MessageCategory
    {
        Notice,
        YesNo,
        Success
    }

    public static class CustomMessager
    {
        /// <summary>
        /// Notice offers OK; YesNo and Success offer Yes and No. Returns the button chosen.
        /// </summary>
        public static DialogResult ShowMessage(MessageCategory category, string title, string text, Icon icon)
        {
            using (Form form = new Form())
            {
                form.Text = title;
                form.Icon = icon;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = false;
                form.ClientSize = new Size(360, 130);
                form.Controls.Add(new Label { Text = text, Location = new Point(10, 10), Size = new Size(340, 70) });

                DialogResult[] buttons = category == MessageCategory.Notice
                    ? new DialogResult[] { DialogResult.OK }
                    : new DialogResult[] { DialogResult.Yes, DialogResult.No };
                for (int i = 0; i < buttons.Length; i++)
                {
                    form.Controls.Add(new Button { Text = buttons[i].ToString(), DialogResult = buttons[i], Location = new Point(270 - 90 * (buttons.Length - 1 - i), 90), Size = new Size(80, 28) });
                }

                return form.ShowDialog();
            }
        }
    }
}
