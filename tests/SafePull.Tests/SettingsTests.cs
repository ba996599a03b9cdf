/*
 * Drives the settings dialog and the update check through the real forms. Their private handlers
 * are invoked directly, and modal dialogs are answered by TestSupport's timer. One test applies
 * settings from a running dashboard, then checks their immediate effect on its results and what
 * was saved in Settings.dat. The update test serves version strings from a local HTTP listener and
 * pumps window messages until each reply arrives. Shared static state is put back in finally
 * blocks.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SafePull.Forms;
using SafePull.Model;
using SmartControls;
using Xunit;

namespace SafePull.Tests
{
    /// <summary>
    /// The settings dialog and the update check, as the main window starts them.
    /// </summary>
    public class SettingsTests
    {
        public SettingsTests()
        {
            Assert.NotNull(TestSupport.DataFolder);
        }

        /// <summary>
        /// Runs the message loop every 20 ms until done() is true or 15 seconds pass. Replies
        /// posted to the window thread's synchronization context run only while messages are
        /// pumped. The method returns quietly on timeout, and the assertions that follow then fail.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void ChangeSettings(PullDashboard dashboard, string safetyFactor, bool suppress)
        {
            // The menu handler shows AESettings modally. Answer's timer finds that dialog while it
            // is open, fills it in and clicks Apply from inside the dialog's loop.
            TestSupport.Answer<AESettings>(() => TestSupport.Click(dashboard, "miSettings_Click"), settings =>
            {
                TestSupport.Field<CheckBox>(settings, "cbForeground").Checked = true;
                TestSupport.Field<CheckBox>(settings, "cbAutoSave").Checked = true;
                TestSupport.Field<CheckBox>(settings, "cbListRecent").Checked = false;
                TestSupport.Field<SmartField>(settings, "tbDelimeter").Text = "|";
                TestSupport.Field<SmartDoubleField>(settings, "tbSafetyFactor").Text = safetyFactor;
                TestSupport.Field<CheckBox>(settings, "cbSuppress").Checked = suppress;
                TestSupport.Click(settings, "btnApply_Click");
            });
        }

        [Fact]
        public void AppliedSettingsTakeEffectAtOnceAndAreReadBack()
        {
            // Copies the shared current setting so the finally block can restore it for later
            // tests.
            Setting original = new Setting(PullDashboard.CurrentSetting);
            // 3010 lbs. needed of the 5078 allowed: past half, short of 80 %.
            CablePull pull = TestSupport.NewPull(TestSupport.AddCable("settings", 2f, 1f, true), (byte)LAYS.SINGLE, 3000);
            pull.AddStep(new PullStep("flat", 0, 10, 0.5f, true, pull.NextKey));
            // Saved to disk so the dashboard can open the pull by its file path.
            pull.SaveRecords();

            try
            {
                using (PullDashboard dashboard = new PullDashboard(pull.FilePath))
                {
                    dashboard.Show();
                    TextBox results = TestSupport.Field<TextBox>(dashboard, "tbResults");
                    // Under the starting settings this pull produces no warning.
                    Assert.DoesNotContain("Warning", results.Text);

                    ChangeSettings(dashboard, "0.5", false);
                    // With a factor of 0.5, the 3010 lbs. needed is about 59% of the 5078 allowed,
                    // so the warning appears at once without reopening the pull.
                    Assert.Contains("Warning - The tension required to perform this pull exceeds 50%", results.Text);
                    // Keep in foreground sets TopMost on the dashboard and on SmartFormManager.
                    Assert.True(dashboard.TopMost);
                    Assert.True(SmartFormManager.TopMost);

                    ChangeSettings(dashboard, "0.5", true);
                    // With suppression on, the warning is gone even though the factor is still
                    // 0.5.
                    Assert.DoesNotContain("Warning", results.Text);
                }

                // Read after the dashboard is disposed, straight from Settings.dat, so this checks
                // what Apply saved and not the settings held in memory.
                Setting read = TestSupport.SavedSetting();
                Assert.True(read.KeepInForeground);
                Assert.True(read.AutoSave);
                Assert.False(read.RecentFilesEnabled);
                Assert.Equal("|", read.ExportDelimeter);
                Assert.Equal(0.5f, read.SafetyFactor);
                Assert.True(read.SuppressWarning);
                Assert.StartsWith(pull.FilePath, read.RecentFiles);
            }
            finally
            {
                // Restores the shared setting; the tests share one process and run one at a time.
                PullDashboard.ApplySetting(original);
            }
        }

        [Fact]
        public void AnEmptySafetyFactorIsRefusedByApply()
        {
            using (AESettings settings = new AESettings())
            {
                settings.Show();
                TestSupport.Field<SmartDoubleField>(settings, "tbSafetyFactor").Text = "";

                // Apply shows a modal message about the empty field; Dismiss closes it and returns
                // the message's text.
                Assert.Contains("Pull Safety Factor is not valid.", TestSupport.Dismiss(() => TestSupport.Click(settings, "btnApply_Click")));
                // The dialog result stays None, so Apply left the dialog open.
                Assert.Equal(DialogResult.None, settings.DialogResult);
            }
        }

        [Fact]
        public void UpdateCheckReportsCurrentNewerOrFailed()
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            string versionCheck = URL.VersionCheck;
            // Binding to port 0 lets the system pick a free port. The listener is stopped so
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // Read by the server thread on each request: null gives a 404, and any other value is
            // sent as the body.
            string served = null;
            using (HttpListener server = new HttpListener())
            {
                server.Prefixes.Add("http://127.0.0.1:" + port + "/");
                server.Start();
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            // GetContext throws once the server is disposed at the end of the
                            // using block; the catch then ends the thread.
                            HttpListenerContext context = server.GetContext();
                            if (served == null)
                                context.Response.StatusCode = 404;
                            else
                                context.Response.OutputStream.Write(Encoding.ASCII.GetBytes(served), 0, served.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();

                try
                {
                    // The program checks from its window thread and hears back on it.
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    URL.VersionCheck = "http://127.0.0.1:" + port + "/php/csinterface.php";

                    // "1.0.2" equals the ProductVersion that TestSupport sets, so this counts as
                    // the latest version.
                    served = "1.0.2";
                    Assert.Contains("You are using the latest version", CheckFromSettings());
                    served = "1.0.3";
                    Assert.Contains("A newer version of this application is available", CheckFromSettings());
                    // A null value makes the server answer 404, which the check reports as a
                    // failure.
                    served = null;
                    Assert.Contains("The check for updates failed.", CheckFromSettings());

                    // The first window checks by itself when the setting is on.
                    served = "1.0.3";
                    // With CheckUpdate on, a newly created dashboard starts its own check. Answer
                    // catches the first modal form it shows, and Pump keeps the messages flowing
                    // until that form has been answered.
                    PullDashboard.CurrentSetting.CheckUpdate = true;
                    bool answered = false;
                    string shown = TestSupport.Answer<Form>(() =>
                    {
                        using (new PullDashboard(""))
                            Pump(() => answered);
                    }, dialog => { answered = true; dialog.DialogResult = DialogResult.No; });
                    Assert.Contains("A newer version", shown);
                }
                finally
                {
                    // Turns the check back off, restores the real URL and puts back the
                    // synchronization context that was there before.
                    PullDashboard.CurrentSetting.CheckUpdate = false;
                    URL.VersionCheck = versionCheck;
                    SynchronizationContext.SetSynchronizationContext(previous);
                }
            }
        }

        /// <summary>
        /// Clicks the update button's handler and returns the texts of the modal reply, answered
        /// with No. The test treats the button becoming enabled again as the end of the check.
        /// </summary>
        private static string CheckFromSettings()
        {
            using (AESettings settings = new AESettings())
            {
                settings.Show();
                Button button = TestSupport.Field<Button>(settings, "btnUpdate");
                return TestSupport.Answer<Form>(() =>
                {
                    TestSupport.Click(settings, "btnUpdate_Click");
                    Pump(() => button.Enabled);
                }, dialog => dialog.DialogResult = DialogResult.No);
            }
        }
    }
}
