/*
 * Runs cable pull jobs through one PullDashboard per test. The constructor adds a cable weighing
 * 2.1 lbs./ft. with a 1.5 in. diameter and shows a dashboard opened with no file, and Dispose
 * closes it. Helper methods type into the window's private controls by name and then call its
 * public methods, such as NewPull, AddStep, MoveStep and ApplyConfiguration. The step list is read
 * back as rows of text and checked against the model, the results box, the saved files, the
 * exports and the recent-files menu. Pull reads the private _pull, which stays null until NewPull
 * succeeds.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SafePull.Controls;
using SafePull.Forms;
using SafePull.Model;
using SmartControls;
using Xunit;

namespace SafePull.Tests
{
    /// <summary>
    /// The main window's cable pull jobs, through its own inputs and methods.
    /// </summary>
    public class DashboardTests : IDisposable
    {
        /// <summary>
        /// The cable every pull in this class uses unless a test passes another key.
        /// </summary>
        private Cable _cable;
        private PullDashboard _dashboard;

        public DashboardTests()
        {
            Assert.NotNull(TestSupport.DataFolder);
            _cable = TestSupport.AddCable("3/C 4/0 AWG Cu", 2.1f, 1.5f, true);
            // An empty path opens the dashboard with no pull loaded.
            _dashboard = new PullDashboard("");
            _dashboard.Show();
        }

        public void Dispose()
        {
            _dashboard.Dispose();
            // AutoSave is shared static state that one test turns on, so it is switched off here
            // to keep it from carrying into later tests.
            PullDashboard.CurrentSetting.AutoSave = false;
        }

        private T Get<T>(string name)
        {
            return TestSupport.Field<T>(_dashboard, name);
        }

        /// <summary>
        /// The dashboard's current pull. It is null before a pull has been created or opened.
        /// </summary>
        private CablePull Pull
        {
            get { return Get<CablePull>("_pull"); }
        }

        /// <summary>
        /// Selects the cable by key and the 3-inch conduit, then fills the configuration: two
        /// tension inputs are the global COF of 0.5 and the back tension of 100 lbs. It then
        /// creates the pull at a fresh temp path and returns that path. A key no row has, such as
        /// -5, leaves no cable selected.
        /// </summary>
        private string NewPull(int cableKey, string numberOfCables)
        {
            string path = TestSupport.TempFile(".pull");
            TestSupport.Select(Get<CablePanel>("cpCable").ListView, cableKey);
            TestSupport.Select(Get<ConduitPanel>("cdpConduit").ListView, TestSupport.Conduit3In);
            Get<SmartField>("tbDescription").Text = "Feeder 1";
            Get<SmartByteField>("tbNumCables").Text = numberOfCables;
            // Index 0 is the single lay, which the results report as "Positioning: Single".
            Get<ComboBox>("cbLay").SelectedIndex = 0;
            Get<SmartDoubleField>("tbGlobalCOF").Text = "0.5";
            Get<SmartIntegerField>("tbBackTension").Text = "100";
            _dashboard.NewPull(path);
            return path;
        }

        /// <summary>
        /// Length and rise stay strings, so blank or unreadable entries can be tried. Checking
        /// rbPull makes AddStep read the pull panel.
        /// </summary>
        private void AddPull(string description, string length, string deltaY)
        {
            Get<RadioButton>("rbPull").Checked = true;
            Get<SmartField>("tbStepDescription").Text = description;
            TestSupport.Field<SmartIntegerField>(Get<PullPanel>("ppStep"), "tbPullLength").Text = length;
            TestSupport.Field<SmartIntegerField>(Get<PullPanel>("ppStep"), "tbDeltaY").Text = deltaY;
            _dashboard.AddStep();
        }

        /// <summary>
        /// The angle is a byte, so 200 can be passed even though it exceeds the field's limit.
        /// </summary>
        private void AddBend(string description, byte angle)
        {
            Get<RadioButton>("rbBend").Checked = true;
            Get<SmartField>("tbStepDescription").Text = description;
            Get<BendPanel>("bpStep").BendAngle = angle;
            _dashboard.AddStep();
        }

        /// <summary>
        /// Each row holds step number, type, "step, cumulative" tension, SWBP and description, the
        /// same order as the export header.
        /// </summary>
        private string[][] Rows()
        {
            return Get<SmartListView>("lvSteps").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
        }

        private string Column(int column)
        {
            return string.Join(",", Rows().Select(row => row[column]));
        }

        private void SelectStep(int key)
        {
            // The Steps tab is brought forward before the row whose key equals the step number is
            // selected.
            Get<TabControl>("tcMain").SelectedTab = Get<TabPage>("tpSteps");
            TestSupport.Select(Get<SmartListView>("lvSteps"), key);
        }

        [Fact]
        public void NewPullListsEachStepWithItsTensionsAndShowsTheResults()
        {
            string path = NewPull(_cable.RecordKey, "1");
            AddPull("flat", "100", "0");
            AddPull("up", "50", "30");
            AddBend("ninety", 90);
            AddPull("down", "50", "-30");

            Assert.True(File.Exists(path));
            // Step numbers follow the order of adding.
            Assert.Equal("1,2,3,4", Column(0));
            Assert.Equal("Pull,Pull,Bend,Pull", Column(1));
            // 2.1 lbs./ft. x 100 ft. x 0.5 on top of the 100 lbs. back tension
            Assert.Equal(new[] { "1", "Pull", "105, 205", "0", "flat" }, Rows()[0]);
            // Every row equals its step's StepDescription, so the list is built from the model's
            // own text.
            Assert.Equal(Pull.Steps.Select(step => step.StepDescription()), Rows());

            string results = Get<TextBox>("tbResults").Text;
            Assert.Contains("Bundle: 1 - 3/C 4/0 AWG, Positioning: Single, Back Tension: 100 lbs.", results);
            Assert.Contains("Tension Required (lbs.): " + Pull.TensionRequired, results);
            Assert.Contains("SWBP (lbs./ft.): " + Pull.SWBP, results);
            // 5078 is the allowable tension of the three-conductor 4/0 copper cable.
            Assert.Contains("Maximum Allowable Pulling Tension (lbs.): 5078", results);
        }

        [Fact]
        public void StepsMoveRemoveAndReverseWithTheNumbersFollowing()
        {
            NewPull(_cable.RecordKey, "1");
            AddPull("flat", "100", "0");
            AddPull("up", "50", "30");
            AddBend("ninety", 90);
            AddPull("down", "50", "-30");

            SelectStep(1);
            // MoveStep(1) moves the selected step down one place. The selection follows it, so
            // MoveStep(-1) brings the same step back.
            _dashboard.MoveStep(1);
            Assert.Equal("up,flat,ninety,down", Column(4));
            _dashboard.MoveStep(-1);
            Assert.Equal("flat,up,ninety,down", Column(4));

            SelectStep(2);
            // Removing the second step renumbers the rest from 1.
            _dashboard.RemoveStep();
            Assert.Equal("1,2,3", Column(0));
            Assert.Equal("flat,ninety,down", Column(4));

            _dashboard.ReverseSteps();
            Assert.Equal("1,2,3", Column(0));
            Assert.Equal("down,ninety,flat", Column(4));
            // Run the other way, the downward slope climbs.
            Assert.Equal(30, new PullStep(Pull.GetStep(1)).DeltaY);
            Assert.Equal(Pull.Steps.Select(step => step.StepDescription()), Rows());
        }

        [Fact]
        public void AnEmptyOrUnreadableStepEntryShowsAnErrorAndAddsNothing()
        {
            NewPull(_cable.RecordKey, "1");

            // Blank length and rise are refused with "Invalid Input".
            Assert.Contains("Invalid Input", TestSupport.Dismiss(() => AddPull("no values", "", "")));
            // An unreadable step COF is refused even for a bend, whose own angle is valid.
            Get<SmartDoubleField>("tbStepCOF").Text = "half";
            Assert.Contains("Invalid Input", TestSupport.Dismiss(() => AddBend("bad cof", 45)));
            // Neither the list nor the model gained a step.
            Assert.Empty(Rows());
            Assert.Equal(0, Pull.StepCount);
        }

        [Fact]
        public void AStepPastItsFieldsLimitsIsRefused()
        {
            NewPull(_cable.RecordKey, "1");
            AddPull("flat", "100", "0");

            // An angle of 200 is refused with its own message, and the earlier flat step stays
            // alone.
            Assert.Contains("Bend Angle is not valid.", TestSupport.Dismiss(() => AddBend("too far", 200)));
            Assert.Equal(1, Pull.StepCount);
            Assert.Equal("flat", Column(4));
        }

        [Fact]
        public void NewPullNeedsACableAndValidInputs()
        {
            // With no cable row selected, NewPull names the missing choice.
            string shown = TestSupport.Dismiss(() => NewPull(-5, "1"));
            Assert.Contains("Choose a cable and a conduit.", shown);

            // Zero cables is refused with a message naming the field.
            shown = TestSupport.Dismiss(() => NewPull(_cable.RecordKey, "0"));
            Assert.Contains("Number of Cables", shown);
            // Neither failed attempt created a pull.
            Assert.Null(Pull);
        }

        [Fact]
        public void OpenFillsTheInputsAndAFileThatFailsKeepsThePullOpen()
        {
            // Two cables and a saved step give the reopened window non-default values to show.
            string path = NewPull(_cable.RecordKey, "2");
            AddPull("flat", "100", "0");
            // Saving through the menu handler writes the step, which NewPull alone does not.
            TestSupport.Click(_dashboard, "miSave_Click");

            // As from the command line.
            using (PullDashboard opened = new PullDashboard(path))
            {
                opened.Show();
                Assert.Equal("2", TestSupport.Field<SmartByteField>(opened, "tbNumCables").Text);
                Assert.Equal("Feeder 1", TestSupport.Field<SmartField>(opened, "tbDescription").Text);
                // The cable that was saved is selected again in the reopened window.
                Assert.Equal(_cable.RecordKey, TestSupport.Field<CablePanel>(opened, "cpCable").GetSelectedItemKey());
                Assert.Equal(1, TestSupport.Field<SmartListView>(opened, "lvSteps").Items.Count);
            }

            string missingCable = TestSupport.TempFile(".pull");
            // Constructed with a configuration, CablePull writes a pull file that names cable
            // 99999, which no record has.
            new CablePull(missingCable, new PullConfiguration(99999, TestSupport.Conduit3In, 1, 0.5f, "", 1, 0, 0));
            Assert.Contains("the Cable with key 99999 does not exist", TestSupport.Dismiss(() => _dashboard.OpenPull(missingCable)));
            // A path with no file behind it is reported as not a cable pull.
            Assert.Contains("is not a cable pull", TestSupport.Dismiss(() => _dashboard.OpenPull(path + ".missing")));
            // Both failed opens leave the earlier pull loaded.
            Assert.Equal(path, Pull.FilePath);
        }

        [Fact]
        public void AppliedConfigurationRecalculatesThePull()
        {
            NewPull(_cable.RecordKey, "1");
            AddPull("flat", "100", "0");

            Get<SmartByteField>("tbNumCables").Text = "3";
            // Index 2 of the lay box is the triplex lay.
            Get<ComboBox>("cbLay").SelectedIndex = 2;
            _dashboard.ApplyConfiguration();

            Assert.Equal(3, Pull.Configuration.NumberOfCables);
            Assert.Equal((byte)LAYS.TRIPLEX, Pull.Configuration.CableLay);
            // Three cables at 2.1 lbs./ft., times the triplex weight correction factor.
            float step = (float)Math.Round(Pull.Configuration.WCF * 6.3f * 100 * 0.5f, 2);
            // The list shows whole numbers: the rounded step tension, then 100 lbs. of back
            // tension plus that step.
            Assert.Equal(Math.Round(step) + ", " + Math.Round(100 + step), Rows()[0][2]);
            Assert.Contains("Bundle: 3 - 3/C", Get<TextBox>("tbResults").Text);
        }

        [Fact]
        public void SaveWritesThePullAndAutoSaveWritesEveryChange()
        {
            string path = NewPull(_cable.RecordKey, "1");
            AddPull("flat", "100", "0");
            // NewPull writes the file with no steps, and adding a step alone does not save it.
            Assert.Equal(0, new CablePull(path).StepCount);
            TestSupport.Click(_dashboard, "miSave_Click");
            Assert.Equal(1, new CablePull(path).StepCount);

            // With AutoSave on, adding a step, removing a step and applying the configuration each
            // write the file straight away.
            PullDashboard.CurrentSetting.AutoSave = true;
            AddBend("ninety", 90);
            Assert.Equal(2, new CablePull(path).StepCount);
            SelectStep(1);
            _dashboard.RemoveStep();
            Assert.Equal(1, new CablePull(path).StepCount);
            Get<SmartField>("tbDescription").Text = "Feeder 2";
            _dashboard.ApplyConfiguration();
            Assert.Equal("Feeder 2", new CablePull(path).Configuration.Description);
        }

        [Fact]
        public void ReportsHoldTheFiguresTheWindowShows()
        {
            NewPull(_cable.RecordKey, "1");
            AddPull("flat", "100", "0");
            AddBend("ninety", 90);
            // The bend is the second step, the one whose cumulative tension and SWBP the reports
            // must carry.
            Step bend = Pull.Steps[1];
            string text = TestSupport.TempFile(".txt"), xml = TestSupport.TempFile(".xml"), pdf = TestSupport.TempFile(".pdf");

            _dashboard.ExportText(text);
            _dashboard.ExportXML(xml);
            _dashboard.ExportPDF(pdf);

            Assert.Contains("Cumulative Tension (lbs.): " + bend.CumulativeTension, File.ReadAllText(text));
            Assert.Contains("Calculated SWBP (lbs.): " + bend.SWBP, File.ReadAllText(text));
            // SpreadsheetML puts each cell's value in a Data element, matched here by local name.
            Assert.Contains(XDocument.Load(xml).Descendants().Where(e => e.Name.LocalName == "Data"), data => data.Value == bend.CumulativeTension.ToString());
            // Every PDF file begins with the "%PDF" header.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        }

        [Fact]
        public void StepListExportsAsTextAndXML()
        {
            NewPull(_cable.RecordKey, "1");
            AddPull("flat", "100", "0");
            string text = TestSupport.TempFile(".txt"), xml = TestSupport.TempFile(".xml");

            // The expected lines use ";", which is the delimiter the current setting holds.
            Assert.True(ListViewExporter.ExportAsText(Get<SmartListView>("lvSteps"), PullDashboard.CurrentSetting.ExportDelimeter, text));
            Assert.True(ListViewExporter.ExportAsXML(Get<SmartListView>("lvSteps"), xml));

            string[] lines = File.ReadAllLines(text);
            // As with the cable list, four lines precede the header.
            Assert.Equal("Step;Type;Tension (step, cumulative);SWBP;Description", lines[4]);
            Assert.Equal("1;Pull;105, 205;0;flat", lines[5]);
            Assert.Contains(XDocument.Load(xml).Descendants().Where(e => e.Name.LocalName == "Data"), data => data.Value == "105, 205");
        }

        [Fact]
        public void RecentFilesListEachPullFirstAndOpenIt()
        {
            string first = NewPull(_cable.RecordKey, "1");
            string second = NewPull(_cable.RecordKey, "2");
            _dashboard.OpenPull(first);
            // Reopening the first pull moves it ahead of the second, so the list runs from most
            // recent to oldest.
            Assert.Equal(new[] { first, second }, PullDashboard.CurrentSetting.RecentFileList.Take(2));

            // The saved setting's list equals the one in memory, so the list has been persisted.
            Assert.Equal(PullDashboard.CurrentSetting.RecentFiles, TestSupport.SavedSetting().RecentFiles);

            ToolStripMenuItem recent = Get<ToolStripMenuItem>("miRecentFiles");
            // The File menu's DropDownOpening handler fills the recent-files submenu. Index 0 is
            // the first pull and index 1 the second.
            TestSupport.Click(_dashboard, "miFile_DropDownOpening");
            Assert.Equal(second, recent.DropDownItems[1].Text);
            recent.DropDownItems[1].PerformClick();
            Assert.Equal(second, Pull.FilePath);

            // Turning the setting off hides the submenu. It is turned back on because the setting
            // is shared with the other tests.
            PullDashboard.CurrentSetting.RecentFilesEnabled = false;
            TestSupport.Click(_dashboard, "miFile_DropDownOpening");
            Assert.False(recent.Available);
            PullDashboard.CurrentSetting.RecentFilesEnabled = true;
        }

        [Fact]
        public void NewWindowOpensAnotherDashboard()
        {
            // SmartFormManager.FormList counts the open forms. A new window is appended last and
            // removed again when closed.
            int open = SmartFormManager.FormList.Count;
            TestSupport.Click(_dashboard, "miNewWindow_Click");

            PullDashboard window = (PullDashboard)SmartFormManager.FormList.Last();
            Assert.NotSame(_dashboard, window);
            Assert.True(window.Visible);
            Assert.Equal(open + 1, SmartFormManager.FormList.Count);
            window.Close();
            Assert.Equal(open, SmartFormManager.FormList.Count);
        }
    }
}
