/*
 * The main window of the cable pull tool. It holds one open CablePull, builds a PullConfiguration
 * from the validated input controls, and edits the pull's steps. After every change it
 * recalculates and redraws the step list and results. The managers and the current Setting are
 * static and shared by all dashboards. The Setting is read once from a RecordSet in the user's
 * application data folder and written back when settings are applied or a pull is shown. Each
 * window registers in SmartFormManager.FormList, so a settings change reaches every open window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CustomMessaging;
using ErrorHandler;
using FileManager;
using ProductRegistration;
using SafePull.Model;
using SmartControls;
using Update;

namespace SafePull.Forms
{
    /// <summary>
    /// The main window: the open cable pull with its configuration, steps and results, and the
    /// cable library. The managers and the settings are shared by every window.
    /// </summary>
    public partial class PullDashboard : SmartForm, Updateable
    {
        /// <summary>
        /// The icon set on each window and passed to the message boxes and list exporters.
        /// </summary>
        public static Icon ProgramIcon = SystemIcons.Application;

        // The material and wire size managers come first, because every Cable captures them when
        // it is built.
        public static MaterialManager MaterialManager = new MaterialManager();
        public static WireSizeManager WireSizeManager = new WireSizeManager();
        public static VoltageClassManager VoltageClassManager = new VoltageClassManager();
        public static ConduitManager ConduitManager = new ConduitManager();
        public static CableManager CableManager = new CableManager();
        /// <summary>
        /// Static initializers run in textual order, so this runs after the managers are built.
        /// LoadSetting also sets SmartFormManager.TopMost, before the first window's constructor
        /// runs.
        /// </summary>
        public static Setting CurrentSetting = LoadSetting();

        /// <summary>
        /// Null until a pull is created or opened. RefreshSteps allows null, but the step edits,
        /// saving and the exports use it directly, so they need a pull to be open. ShowPull enables
        /// the step group and the save and export menus.
        /// </summary>
        private CablePull _pull = null;

        public PullDashboard(string path)
        {
            InitializeComponent();
            this.Icon = ProgramIcon;
            // Index 0 is the first lay; GenerateConfiguration stores it as CableLay 1.
            cbLay.SelectedIndex = 0;
            cdpConduit.FillLV(false);
            cpLibrary.FillLV(false);
            FillCables();
            ProcessControls();

            // Registration comes before OpenPull and the update check, so the count below includes
            // this window.
            SmartFormManager.FormList.Add(this);
            // Removing the window on dispose keeps ApplySetting and the first-window test limited
            // to live windows.
            this.Disposed += (sender, e) => SmartFormManager.FormList.Remove(this);

            // An empty path opens a window with no pull.
            if (path != "")
                OpenPull(path);

            // Only the first window checks for an update.
            if (SmartFormManager.FormList.Count == 1 && CurrentSetting.CheckUpdate)
                new Checker(URL.VersionCheck, Licensing.ProductName, Licensing.ProductVersion, this);
        }

        /// <summary>
        /// The settings are record 0 of Settings.dat beside the managers' files; a missing or
        /// unreadable file starts from the defaults.
        /// </summary>
        private static Setting LoadSetting()
        {
            // Resolves to the product's folder under the roaming application data folder, for
            // example AppData\Roaming\<ProductName>.
            string datapath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Licensing.ProductName;
            RecordSet settings = new RecordSet(datapath + "\\Settings.dat", new string[1] { "Settings.dat" }, 4);

            // When the file cannot be loaded, a default Setting is written so that record 0 exists
            // for the next line.
            if (!settings.LoadRecords())
                settings.UpdateRecord(new Setting(), true);

            Setting setting = new Setting(settings.GetRecord(0));
            SmartFormManager.TopMost = setting.KeepInForeground;
            return setting;
        }

        /// <summary>
        /// Saves the setting as the current one and applies it to every window.
        /// </summary>
        public static void ApplySetting(Setting setting)
        {
            // CurrentSetting is replaced first, so each RefreshSteps below reads the new safety
            // factor and warning choice.
            CurrentSetting = setting;
            // The new setting is saved to record 0 through the RecordSet it carries.
            setting.RecordSet.UpdateRecord(setting, true);
            LauncherForm.SetTopMost(setting.KeepInForeground);

            // Each entry of FormList is cast to PullDashboard by the foreach, so every registered
            // form must be a dashboard.
            foreach (PullDashboard dashboard in SmartFormManager.FormList)
                dashboard.RefreshSteps();
        }

        /// <summary>
        /// 0: a newer version is out, and the user may open the product page; -1: the check failed.
        /// </summary>
        public static void ProcessUpdateResult(int result)
        {
            if (result == 0)
            {
                if (CustomMessager.ShowMessage(MessageCategory.YesNo, "Version Check", "A newer version of this application is available. Do you want to open the product page?", ProgramIcon) == DialogResult.Yes)
                    Process.Start(URL.ProductPage);
            }
            else if (result == -1)
                CustomMessager.ShowMessage(MessageCategory.Notice, "Version Check", "The check for updates failed.", ProgramIcon);
        }

        /// <summary>
        /// Receives the update check result. Any result other than 1 goes to ProcessUpdateResult,
        /// which reacts only to 0 and -1, so a result of 1 shows nothing.
        /// </summary>
        public void CheckedForUpdate(int result)
        {
            if (result != 1)
                ProcessUpdateResult(result);
        }

        #region Pull
        public void NewPull(string path)
        {
            // On invalid input ConfigurationValid has already shown the error dialog, and no pull
            // is created.
            if (ConfigurationValid())
                ShowPull(new CablePull(path, GenerateConfiguration()));
        }

        /// <summary>
        /// A file that does not load as a pull leaves the open pull as it is.
        /// </summary>
        public void OpenPull(string path)
        {
            // Constructing with only a path loads the file; Loaded tells whether that worked.
            CablePull pull = new CablePull(path);

            if (pull.Loaded)
                ShowPull(pull);
            else
            {
                // An empty failure message is replaced with a generic one naming the path.
                MessageHandler.AppendToErrorMessage(pull.LoadFailureMessage == "" ? path + " is not a cable pull." : pull.LoadFailureMessage);
                new ErrorDialog("Open Failed", Icon);
            }
        }

        public void ApplyConfiguration()
        {
            if (ConfigurationValid())
            {
                // Needs an open pull; the apply button is enabled only by ShowPull.
                _pull.Configuration = GenerateConfiguration();
                if (CurrentSetting.AutoSave)
                    _pull.SaveRecords();
                // Resets the step coefficient box to the new global value, the default for the
                // next step.
                tbStepCOF.Text = tbGlobalCOF.Text;
                RefreshSteps();
            }
        }

        private bool ConfigurationValid()
        {
            // ValidateControls runs first, so its messages and the selection message below are
            // shown together in one dialog.
            bool valid = ValidateControls();

            // A key of -1 means nothing is selected in that picker.
            if (cpCable.GetSelectedItemKey() == -1 || cdpConduit.GetSelectedItemKey() == -1)
            {
                MessageHandler.AppendToErrorMessage("Choose a cable and a conduit.");
                valid = false;
            }

            if (!valid)
                new ErrorDialog("Invalid Input", Icon);
            return valid;
        }

        private PullConfiguration GenerateConfiguration()
        {
            // Parses the text boxes, which can throw on text that ValidateControls lets through.
            // The lay is stored one higher than the combo index: index 2 becomes CableLay 3, and
            // ShowPull subtracts 1 to reverse this.
            return new PullConfiguration(cpCable.GetSelectedItemKey(), cdpConduit.GetSelectedItemKey(), byte.Parse(tbNumCables.Text), float.Parse(tbGlobalCOF.Text),
                                         tbDescription.Text, (byte)(cbLay.SelectedIndex + 1), int.Parse(tbBackTension.Text), 0);
        }

        /// <summary>
        /// Makes the pull the open one: its configuration fills the inputs, and it goes first in
        /// the recent files.
        /// </summary>
        private void ShowPull(CablePull pull)
        {
            _pull = pull;
            PullConfiguration configuration = pull.Configuration;

            // Reselects the saved cable and conduit by key in the pickers.
            SelectKey(cpCable.ListView, configuration.CableKey);
            SelectKey(cdpConduit.ListView, configuration.ConduitKey);
            tbDescription.Text = configuration.Description;
            tbNumCables.Text = configuration.NumberOfCables.ToString();
            // Inverse of the +1 in GenerateConfiguration.
            cbLay.SelectedIndex = configuration.CableLay - 1;
            tbGlobalCOF.Text = configuration.GlobalCOF.ToString();
            tbBackTension.Text = configuration.ReelBackTension.ToString();
            tbStepCOF.Text = tbGlobalCOF.Text;

            this.Text = "SafePull - " + pull.FilePath;
            // Step editing, configuration, save and report export stay disabled until a pull is
            // open.
            gbStep.Enabled = btnApplyConfiguration.Enabled = miSave.Enabled = miExportReport.Enabled = true;

            // The recent file list is saved at once, not only when settings are applied.
            CurrentSetting.AddRecentFile(pull.FilePath);
            CurrentSetting.RecordSet.UpdateRecord(CurrentSetting, true);
            RefreshSteps();
        }

        private static void SelectKey(SmartListView list, int key)
        {
            // Matches on the item's text, so a key of 12 selects only the item whose first column
            // reads "12". Every other item is deselected.
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Text == key.ToString();
        }

        /// <summary>
        /// Recalculates the pull, refills the step list and shows the results.
        /// </summary>
        private void RefreshSteps()
        {
            // Clears before the null check, so a window with no pull shows an empty list and no
            // results.
            lvSteps.Items.Clear();
            tbResults.Text = "";
            if (_pull == null)
                return;

            foreach (Step step in _pull.Steps)
                lvSteps.Items.Add(lvSteps.GenerateLVI(step.StepDescription()));

            tbResults.Lines = GetResults().ToArray();
        }

        /// <summary>
        /// The figures and the Danger and Warning texts of the reports, from the last calculation;
        /// warnings are left out while they are suppressed.
        /// </summary>
        private List<string> GetResults()
        {
            PullConfiguration configuration = _pull.Configuration;
            // The allowable tension is converted to float so it can be compared with
            // TensionRequired below.
            float maximumTension = (float)configuration.Cable.MaximumAllowableTension;
            float factor = CurrentSetting.SafetyFactor;
            bool warn = !CurrentSetting.SuppressWarning;

            List<string> results = new List<string>
            {
                configuration.ShortHand(),
                "Total Weight (lbs./ft.): " + configuration.TotalWeight.ToString(),
                "Percent Fill: " + configuration.PercentFill.ToString(),
                "Cable Clearance (in.): " + configuration.CableClearance.ToString()
            };

            // The jam ratio is listed only for the cradle lay.
            if (configuration.CableLay == (byte)LAYS.CRADLE)
                results.Add("Jam Ratio: " + configuration.JamRatio.ToString());

            results.Add("Global WCF: " + configuration.WCF.ToString());
            results.Add("Maximum Allowable Pulling Tension (lbs.): " + maximumTension.ToString());
            results.Add("Tension Required (lbs.): " + _pull.TensionRequired.ToString());
            results.Add("Maximum Allowable SWBP (lbs./ft.): " + _pull.MaxSWBP.ToString());
            results.Add("SWBP (lbs./ft.): " + _pull.SWBP.ToString());

            // Danger is tested first, so a tension over the maximum gives only the Danger line.
            // With a maximum of 1000 and a factor of 0.8, a required 850 gives "exceeds 80%", 1050
            // gives Danger, and 700 gives neither.
            if (_pull.TensionRequired > maximumTension)
                results.Add("Danger - The tension required to perform this pull exceeds the maximum tension that can be safely applied to this cable. Redesign the pull.");
            else if (warn && _pull.TensionRequired > factor * maximumTension)
                results.Add("Warning - The tension required to perform this pull exceeds " + (factor * 100).ToString() + "% of the maximum tension that can be safely applied to this cable. Consider redesigning the pull.");

            // The SWBP limits are judged by the pull's own flags, not compared here.
            if (_pull.SWBPExceeded)
                results.Add("Danger - The sidewall bearing pressure applied to this cable exceeds the maximum that can be safely applied. Redesign the pull.");
            else if (warn && _pull.SWBPWarningExceeded)
                results.Add("Warning - The sidewall bearing pressure applied to this cable exceeds " + (factor * 100).ToString() + "% of the maximum that can be safely applied. Redesign the pull.");

            return results;
        }
        #endregion

        #region Steps
        /// <summary>
        /// Adds the entered pull or bend as the last step.
        /// </summary>
        public void AddStep()
        {
            // Any invalid control stops the step before the pull is touched.
            if (!ValidateControls())
            {
                new ErrorDialog("Invalid Input", Icon);
                return;
            }

            try
            {
                // Reads the panel of the chosen step type. An empty panel raises a
                // FormatException, so it is reported through the same catch as a parse failure.
                if ((rbPull.Checked ? ppStep.PanelText : bpStep.PanelText) == "")
                    throw new FormatException("Enter the values of the step.");

                // Only FormatException and OverflowException are caught; any other exception
                // leaves this method.
                float cof = float.Parse(tbStepCOF.Text);
                // The new step takes the pull's next key, which places it last.
                _pull.AddStep(rbPull.Checked
                    ? (Step)new PullStep(tbStepDescription.Text, ppStep.DeltaY, ppStep.PullLength, cof, true, _pull.NextKey)
                    : new BendStep(tbStepDescription.Text, bpStep.BendAngle, cof, true, _pull.NextKey));
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                MessageHandler.AppendToErrorMessage(ex.Message);
                new ErrorDialog("Invalid Input", Icon);
                return;
            }

            // Saving and refreshing happen only when the step was added.
            if (CurrentSetting.AutoSave)
                _pull.SaveRecords();
            RefreshSteps();
        }

        public void RemoveStep()
        {
            int key = lvSteps.GetSelectedItemKey();
            // Keys start at 1, so a key of 0 or less, including -1 for no selection, does nothing.
            if (key > 0)
            {
                _pull.RemoveStep(key, CurrentSetting.AutoSave);
                RefreshSteps();
            }
        }

        /// <summary>
        /// Swaps the selected step with the one above (-1) or below (1).
        /// </summary>
        public void MoveStep(int offset)
        {
            int key = lvSteps.GetSelectedItemKey();
            // Keeps both keys within 1 to StepCount. Key 1 with offset -1 gives 0 and is rejected,
            // and the last key with offset 1 is rejected too.
            if (key > 0 && key + offset > 0 && key + offset <= _pull.StepCount)
            {
                _pull.SwapStep(key, key + offset, CurrentSetting.AutoSave);
                RefreshSteps();
                // RefreshSteps rebuilt the list, so the moved step is reselected at its new key.
                SelectKey(lvSteps, key + offset);
            }
        }

        public void ReverseSteps()
        {
            _pull.ReverseSteps(CurrentSetting.AutoSave);
            RefreshSteps();
        }
        #endregion

        #region Reports
        public void ExportPDF(string path)
        {
            _pull.PrintPDF(path);
        }

        public void ExportText(string path)
        {
            File.WriteAllText(path, _pull.GetText());
        }

        public void ExportXML(string path)
        {
            // The worksheet and workbook terminators are appended after the pull's XML to complete
            // the spreadsheet document.
            File.WriteAllText(path, _pull.GetXML() + XML.Exporter.TerminateWorksheet() + XML.Exporter.TerminateWorkbook());
        }
        #endregion

        #region Cables
        /// <summary>
        /// Refills the cable library and the pull's cable picker, keeping the open pull's cable
        /// selected.
        /// </summary>
        private void FillCables()
        {
            // The library honors the show-inactive box, while the pull's picker always leaves
            // inactive cables out.
            cpLibrary.FillLV(cbShowInactive.Checked);
            cpCable.FillLV(false);
            // Refilling loses the selection, so the open pull's cable is reselected by key.
            if (_pull != null)
                SelectKey(cpCable.ListView, _pull.Configuration.CableKey);
        }

        private void EditCable(AECable dialog)
        {
            // The dialog is disposed after it closes, whatever the result.
            using (dialog)
            {
                // Only OK reloads the lists and recalculates, since a changed cable can change the
                // results.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FillCables();
                    RefreshSteps();
                }
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Asks for a path; null when the user cancels.
        /// </summary>
        private static string AskPath(FileDialog dialog, string filter)
        {
            // The dialog is disposed when the method returns, after FileName has been read.
            using (dialog)
            {
                dialog.Filter = filter;
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
            }
        }

        private void Export(string filter, Action<string> export)
        {
            string path = AskPath(new SaveFileDialog(), filter);
            if (path == null)
                return;

            // Any exception from the export is reported in a dialog instead of leaving the click
            // handler.
            try
            {
                export(path);
            }
            catch (Exception ex)
            {
                MessageHandler.AppendToErrorMessage(ex.Message);
                new ErrorDialog("Export Failed", Icon);
            }
        }

        private const string PullFilter = "Cable Pull (*.pull)|*.pull|All Files|*.*";

        private void miNewPull_Click(object sender, EventArgs e)
        {
            // A save dialog is used because the new pull is created at the chosen path.
            string path = AskPath(new SaveFileDialog(), PullFilter);
            if (path != null)
                NewPull(path);
        }

        private void miOpenPull_Click(object sender, EventArgs e)
        {
            string path = AskPath(new OpenFileDialog(), PullFilter);
            if (path != null)
                OpenPull(path);
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            // The menu item is enabled only by ShowPull, so a pull is open here.
            _pull.SaveRecords();
        }

        private void miReportPDF_Click(object sender, EventArgs e)
        {
            Export("PDF File (*.pdf)|*.pdf", ExportPDF);
        }

        private void miReportText_Click(object sender, EventArgs e)
        {
            Export("Text File (*.txt)|*.txt", ExportText);
        }

        private void miReportXML_Click(object sender, EventArgs e)
        {
            Export("XML Spreadsheet (*.xml)|*.xml", ExportXML);
        }

        /// <summary>
        /// The list of the page shown: the cable library on the Cables page, else the steps.
        /// </summary>
        private SmartListView ExportedList
        {
            // The cable library's list is cast so both branches of the conditional have one type.
            get { return tcMain.SelectedTab == tpCables ? (SmartListView)cpLibrary.ListView : lvSteps; }
        }

        private void miListText_Click(object sender, EventArgs e)
        {
            // Separates the exported columns with the delimiter from the current settings.
            ListViewExporter.ExportAsText(ExportedList, CurrentSetting.ExportDelimeter, ProgramIcon);
        }

        private void miListXML_Click(object sender, EventArgs e)
        {
            ListViewExporter.ExportAsXML(ExportedList, ProgramIcon);
        }

        private void miNewWindow_Click(object sender, EventArgs e)
        {
            LauncherForm.LaunchForm("");
        }

        private void miFile_DropDownOpening(object sender, EventArgs e)
        {
            // The recent files submenu is rebuilt each time the File menu opens, so it reflects
            // the latest list.
            miRecentFiles.Visible = CurrentSetting.RecentFilesEnabled;
            miRecentFiles.DropDownItems.Clear();
            foreach (string file in CurrentSetting.RecentFileList)
                miRecentFiles.DropDownItems.Add(file, null, (s, a) => OpenPull(file));
        }

        private void miSettings_Click(object sender, EventArgs e)
        {
            using (AESettings settings = new AESettings())
            {
                // Settings apply only when the dialog closes with OK.
                if (settings.ShowDialog() == DialogResult.OK)
                    ApplySetting(settings.NewSetting);
            }
        }

        private void btnApplyConfiguration_Click(object sender, EventArgs e)
        {
            ApplyConfiguration();
        }

        private void rbPull_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the pull panel or the bend panel, whichever step type is chosen; AddStep reads
            // the same one.
            ppStep.Visible = rbPull.Checked;
            bpStep.Visible = !rbPull.Checked;
        }

        private void btnAddStep_Click(object sender, EventArgs e)
        {
            AddStep();
        }

        private void btnRemoveStep_Click(object sender, EventArgs e)
        {
            RemoveStep();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveStep(-1);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveStep(1);
        }

        private void btnReverse_Click(object sender, EventArgs e)
        {
            ReverseSteps();
        }

        private void cbShowInactive_CheckedChanged(object sender, EventArgs e)
        {
            // Refreshes only the library; the pull's cable picker is unaffected.
            cpLibrary.FillLV(cbShowInactive.Checked);
        }

        private void btnAddCable_Click(object sender, EventArgs e)
        {
            EditCable(new AECable());
        }

        private void btnEditCable_Click(object sender, EventArgs e)
        {
            int key = cpLibrary.GetSelectedItemKey();
            // -1 means no cable is selected in the library, so nothing opens.
            if (key != -1)
                EditCable(new AECable(CableManager.GetCable(key)));
        }
        #endregion
    }
}
