// Stand-in for the maker's Splash library (not available here): a borderless form with the
// product's details that closes itself.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Splash
{
    public class SplashScreen : Form
    {
        /// <summary>
        /// Shows the details modally and closes after the given number of seconds.
        /// </summary>
        public SplashScreen(string name, string version, string licensedTo, string expiration, Image image, int seconds, string productId, Icon icon, string copyrightStart)
        {
            Icon = icon;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = new Size(420, image.Height + 110);
            Controls.Add(new PictureBox { Image = image, Location = new Point(0, 0), Size = new Size(420, image.Height), SizeMode = PictureBoxSizeMode.CenterImage });
            Controls.Add(new Label
            {
                Text = name + "  " + version + "\r\nLicensed to: " + licensedTo + "   Product ID: " + productId +
                       "\r\nExpiration: " + expiration + "\r\nCopyright " + copyrightStart + "-" + DateTime.Now.Year,
                Location = new Point(10, image.Height + 10),
                Size = new Size(400, 90)
            });

            Timer timer = new Timer { Interval = seconds * 1000 };
            timer.Tick += (sender, e) => { timer.Stop(); Close(); };
            timer.Start();
            ShowDialog();
            timer.Dispose();
        }
    }
}
