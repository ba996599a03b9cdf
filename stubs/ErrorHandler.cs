// Stand-in for the maker's ErrorHandler library (not available here): gathers error text and
// shows it in a modal dialog.
using System.Drawing;
using System.Windows.Forms;

namespace ErrorHandler
{
    public static class MessageHandler
    {
        public static string ErrorMessage { get; private set; } = "";

        public static void AppendToErrorMessage(string text)
        {
            ErrorMessage += (ErrorMessage == "" ? "" : "\r\n") + text;
        }

        public static void ClearErrorMessage()
        {
            ErrorMessage = "";
        }
    }

    /// <summary>
    /// Shows the gathered error text modally as soon as it is built, then clears it.
    /// </summary>
    public class ErrorDialog : Form
    {
        public ErrorDialog(string title, Icon icon)
        {
            Text = title;
            Icon = icon;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(360, 170);
            TextBox message = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Text = MessageHandler.ErrorMessage, Location = new Point(10, 10), Size = new Size(340, 110) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(140, 130), Size = new Size(80, 28) };
            Controls.Add(message);
            Controls.Add(ok);
            AcceptButton = ok;
            ShowDialog();
            MessageHandler.ClearErrorMessage();
        }
    }
}
