/*
 * Runs a hidden, zero-opacity host form that shows the splash screen, opens the first
 * PullDashboard for the given path, and starts a polling thread. The thread checks
 * SmartFormManager.FormList once a second and ends the whole process with Environment.Exit(0) once
 * the list is empty, so the program lives only as long as tracked forms remain.
 */
using Debugger;
using ErrorHandler;
using ProductRegistration;
using SmartControls;
using Splash;
using System;
using System.Threading;
using System.Windows.Forms;

namespace SafePull.Forms
{
    public class LauncherForm : Form
    {
        private System.ComponentModel.IContainer components;
        public LauncherForm(string path): base()
        {
            InitializeComponent();
            Hide();
            FormBorderStyle = FormBorderStyle.None;
            ShowSplashScreen();
            LaunchForm(path);
            // A new Thread defaults to a foreground thread, so it keeps running until Monitor
            // calls Environment.Exit.
            new Thread(() => Monitor()).Start();
        }

        private void Monitor()
        {
            DBG.PrintLine("Initial FLC: " + SmartFormManager.FormList.Count.ToString());
            while(SmartFormManager.FormList.Count > 0)
            {
                DBG.PrintLine("FLC: " + SmartFormManager.FormList.Count.ToString());
                System.Threading.Thread.Sleep(1000);
            }
            Environment.Exit(0);
        }

        /// <summary>
        /// The foreach casts every FormList entry to PullDashboard, so any other form type in the
        /// list throws InvalidCastException.
        /// </summary>
        public static void SetTopMost(bool topMost)
        {
            foreach (PullDashboard child in SmartFormManager.FormList)
            {
                child.TopMost = topMost;
            }
            SmartFormManager.TopMost = topMost;
        }

        public static void LaunchForm(string path)
        {
            new PullDashboard(path).Show();
        }

        private void ShowSplashScreen()
        {
            // ProductName is set before ReadLicense runs, and the splash screen then reads the
            // Licensing values set here.
            Licensing.ProductName = "SafePull PE";
            Licensing.ReadLicense();
            Licensing.ProductVersion = "1.0.2";
            Licensing.BuildDate = "September 2020";
            Licensing.CopyrightStart = "2019";
            new SplashScreen(Licensing.ProductName, Licensing.ProductVersion, Licensing.LicensedTo, "No Expiration", Properties.Resources.reel2, 3, Licensing.ProductID, Icon, Licensing.CopyrightStart);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(120, 0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LauncherForm";
            this.Opacity = 0;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SafePull Handler";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.ResumeLayout(false);
        }
    }
}
