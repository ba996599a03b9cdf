/*
 * Holds one cable pull as a record set in which record 0 is the pull configuration and records 1
 * onward are the steps, kept under contiguous keys so that a step's key is its position. The
 * loading constructor checks that the cable key, the cable's material, wire size and voltage class
 * keys, and the conduit key all exist in the dashboard's managers. AddStep, SwapStep, ReverseSteps
 * and RemoveStep edit the pull by rewriting record keys through UpdateRecord. Reading Steps
 * recomputes tensions along the path and, as a side effect, refreshes TensionRequired, SWBP and
 * the two SWBP flags. The PDF, text and XML reports read those values to choose their danger and
 * warning lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using FileManager;
using ErrorHandler;
using iText;
using iText.Layout;
using iText.Layout.Element;
using iText.Kernel.Pdf;

namespace SafePull.Model
{
    /// <summary>
    /// A pull is itself a RecordSet, so its record keys double as step positions: key 0 is the
    /// configuration and keys 1 through StepCount are the steps.
    /// </summary>
    public class CablePull : RecordSet
    {
        #region Properties

        /// <summary>
        /// The creating constructor sets this to true without any checks; the loading constructor
        /// takes it from LoadRecords and clears it again at the first missing reference.
        /// </summary>
        public bool Loaded { get; set; } // This property tells us whether the Cable Pull was loaded with valid data
 
        /// <summary>
        /// The format arguments are the kind of record and its key; for example, a missing conduit
        /// with key 7 gives "Pull load failed - the Conduit with key 7 does not exist in the data
        /// table."
        /// </summary>
        private string FailureString = "Pull load failed - the {0} with key {1} does not exist in the data table.";

        #endregion

        /// <summary>
        /// Creates a new Cable pull from scratch
        /// </summary>
        /// <param name="path">The path on the local drive</param>
        public CablePull(string path, PullConfiguration config) : base(path, new string[] { "cablepull" }, 4)
        {
            // The configuration is passed to UpdateRecord with the save flag true. No reference
            // checks run here, so Loaded is simply set.
            UpdateRecord(config, true);
            this.Loaded = true;   
        }

        /// <summary>
        /// Gets the failure message
        /// </summary>
        public string LoadFailureMessage { get; }

        /// <summary>
        /// Loads an existing cable pull file from the drive
        /// </summary>
        /// <param name="path">The path on the local drive</param>
        public CablePull(string path) : base(path, new string[] { "cablepull" }, 4)
        {
            // If LoadRecords reports failure, the checks below are skipped and LoadFailureMessage
            // stays empty; only a failed reference check fills it in.
            this.Loaded = LoadRecords();
            this.LoadFailureMessage = "";

            if (this.Loaded)
            {
                // The cable is checked first because the next three keys are read from the cable
                // record. Each check returns at its first miss, so only one missing reference is
                // reported even when several are absent.
                if (!Forms.PullDashboard.CableManager.ContainsKey(Configuration.CableKey))
                {
                    this.LoadFailureMessage = string.Format(FailureString, "Cable", Configuration.CableKey);
                    this.Loaded = false;
                    return;
                }

                Cable cable = Forms.PullDashboard.CableManager.GetCable(Configuration.CableKey);

                int materialKey = cable.CableMaterialKey;
                if (!Forms.PullDashboard.MaterialManager.ContainsKey(materialKey))
                {
                    this.LoadFailureMessage = string.Format(FailureString, "Material", materialKey);
                    this.Loaded = false;
                    return;
                }

                int wskey = cable.WireSizeKey;
                if (!Forms.PullDashboard.WireSizeManager.ContainsKey(wskey))
                {
                    this.LoadFailureMessage = string.Format(FailureString, "Wire Size", wskey);
                    this.Loaded = false;
                    return;
                }

                int vcKey = cable.VoltageKey;
                if (!Forms.PullDashboard.VoltageClassManager.ContainsKey(vcKey))
                {
                    this.LoadFailureMessage = string.Format(FailureString, "Voltage Class", vcKey);
                    this.Loaded = false;
                    return;
                }

                // Unlike the three keys before it, the conduit key comes from the pull
                // configuration rather than from the cable.
                int conKey = Configuration.ConduitKey;
                if (!Forms.PullDashboard.ConduitManager.ContainsKey(conKey))
                {
                    this.LoadFailureMessage = string.Format(FailureString, "Conduit", conKey);
                    this.Loaded = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Adds a new step to the Cable Pull
        /// </summary>
        /// <param name="toAdd">The step to be added</param>
        public void AddStep(Step toAdd)
        {
            // No key is assigned here: the step goes to UpdateRecord under whatever RecordKey it
            // already carries, and the save flag is false.
            this.UpdateRecord(toAdd, false);
        }

        /// <summary>
        /// Swaps two steps in the cable pull
        /// </summary>
        /// <param name="initialKey">The intial key of Step 1</param>
        /// <param name="newpositionKey">The initial key of Step 2</param>
        public void SwapStep(int initialKey, int newpositionKey, bool saveChanges)
        {
            // Swap keys and update
            Record record = this.Records[initialKey];
            // Both records are read before either key changes, so the second lookup still finds
            // the original step at newpositionKey.
            Record record2 = this.Records[newpositionKey];

            record.RecordKey = newpositionKey;
            record2.RecordKey = initialKey;

            // Only the second UpdateRecord call receives saveChanges, so a requested save happens
            // once, after both keys have been rewritten.
            this.UpdateRecord(record, false);
            this.UpdateRecord(record2, saveChanges);
        }

        /// <summary>
        /// Reverses the direction of the pull
        /// </summary>
        public void ReverseSteps(bool saveChanges)
        {
            // Reverse keys
            int mid = (this.Records.Count - 1) / 2;
            // mid is half the step count, rounded down. With 5 steps (Count 6), mid is 2 and the
            // pairs are 1 with 5 and 2 with 4, leaving step 3 in place. With 4 steps, the pairs
            // are 1 with 4 and 2 with 3. With no steps, mid is 0 and the loop does not run.
            for (int i = 1; i <= mid; i++)
            {
                // Gets each step
                Step step = new Step(this.Records[i]);
                // Both steps of a pair are built before either is updated, so their original
                // contents trade keys rather than one overwriting the other.
                Step step2 = new Step(this.Records[this.Records.Count - i]);

                // Swap keys and update
                step.RecordKey = this.Records.Count - i;
                step2.RecordKey = i;

                this.UpdateRecord(step, false);
                this.UpdateRecord(step2, false);
            }

            // Reverse directions of all of the lateral pulls
            for (int i = 1; i < this.Records.Count; i++)
            {
                // This second pass runs after every key has been reversed, so Records[i] is the
                // step now at position i. It also reaches a middle step that the swap loop left
                // alone.
                Step step = new Step(this.Records[i]);
                if (step.StepType == (byte)STEP_TYPE.PULL)
                {
                    PullStep pullStep = new PullStep(step);
                    // Only pull steps have their DeltaY negated, because running the path the
                    // other way reverses each rise or fall.
                    pullStep.DeltaY *= -1;
                    this.UpdateRecord(pullStep, false);
                }
            }

            // Every UpdateRecord above passed false, so the whole reversal is saved here once or
            // not at all.
            if (saveChanges)
            {
                this.SaveRecords();
            }
        }

        /// <summary>
        /// Gets a specific step in the cable pull
        /// </summary>
        /// <param name="recordKey">The key of the step that is to be retrieved</param>
        /// <returns></returns>
        public Step GetStep(int recordKey)
        {
            // Returns a generic Step built from the record; the bend or pull subtype and its
            // calculated tensions come only from the Steps property.
            return new Step(this.GetRecord(recordKey));
        }

        /// <summary>
        /// Removes a step from the table
        /// </summary>
        /// <param name="recordKey">The key of the step to be removed</param>
        /// <returns>A boolean value indicating success</returns>
        public bool RemoveStep(int recordKey, bool saveChanges)
        {
            // Chache the record count
            int limit = this.Records.Count;

            // Starts true and is cleared only by an exception from the shuffle or the removal.
            bool success = true;

            try
            {
                // Shuffle down all of the remaining steps so there are no gaps
                for (int i = recordKey + 1; i < limit; i++)
                {
                    Record r = this.Records[i];
                    // Removing key 2 from keys 0 to 4: record 3 takes key 2, record 4 takes key 3,
                    // and then the record at the last key, 4, is removed, leaving keys 0 to 3 with
                    // no gap.
                    r.RecordKey -= 1;
                    this.UpdateRecord(r, false);
                }

                // Remove the last record
                this.RemoveRecord(this.Records.Count - 1, saveChanges);
            }
            catch (Exception ex)
            {
                // The exception is not rethrown; its message is appended to MessageHandler and the
                // method returns false.
                success = false;
                MessageHandler.AppendToErrorMessage(ex.Message);
            }

            return success;
        }

        /// <summary>
        /// Get the max SWBP of the pull
        /// </summary>
        public float SWBP { get; set; }

        /// <summary>
        /// Gets the number of steps in the pull
        /// </summary>
        public int StepCount { get { return this.Records.Count - 1; } }


        /// <summary>
        /// Both flags are set while reading Steps. SWBPExceeded is set when any step's SWBP is
        /// above MaxSWBP. SWBPWarningExceeded is set when a step stays at or below MaxSWBP but is
        /// above SafetyFactor times it. Different steps can set both flags at once.
        /// </summary>
        public bool SWBPExceeded { get; set; }
        public bool SWBPWarningExceeded { get; set; }

        /// <summary>
        /// Converts all the records to steps and sorts them by key so they appear in the correct order
        /// </summary>
        public List<Step> Steps
        {
            get
            {
                // The first step's back tension is the configuration's reel back tension. After
                // each step, it is replaced by that step's cumulative tension.
                float reelBackTension = this.Configuration.ReelBackTension;
                List<Step> steps = new List<Step>();
                // The getter recomputes from scratch on every read, so the flags and totals are
                // reset first and then describe the steps as they are now.
                SWBPExceeded = false;
                SWBPWarningExceeded = false;

                // Reset max SWBP and TensionRequired
                this.SWBP = 0;
                this.TensionRequired = 0;

                // With only the configuration record there are no steps, so an empty list is
                // returned and every total stays at zero.
                if (this.Records.Count > 1)
                {
                    // Starts at 1 to discount the Settings key
                    for (int i = 1; i < this.Records.Count; i++)
                    {
                        Step generictoAdd = new Step(this.Records[i]);
                        // Any step type other than BEND is handled as a pull step.
                        if (generictoAdd.StepType == (byte)STEP_TYPE.BEND)
                        {
                            BendStep bendStep = new BendStep(generictoAdd);
                            // The bend calculation receives, by position, the back tension, the
                            // WCF, the conduit's inner bending radius and the cable lay.
                            bendStep.CalculateTension(new float[4] { reelBackTension, this.Configuration.WCF, this.Configuration.Conduit.InnerBendingRadius, this.Configuration.CableLay });

                            generictoAdd = bendStep;
                        }
                        else
                        {
                            PullStep pullStep = new PullStep(generictoAdd);
                            // A pull step receives, by position, the WCF, the total weight and the
                            // back tension; back tension comes last here but first for bends.
                            pullStep.CalculateTension(new float[3] { this.Configuration.WCF, this.Configuration.TotalWeight, reelBackTension });

                            generictoAdd = pullStep;
                        }

                        if (generictoAdd.CumulativeTension > this.TensionRequired)
                        {
                            // TensionRequired keeps the largest cumulative tension seen, rounded
                            // to a whole number: 1234.6 becomes 1235. Later steps are compared
                            // unrounded against this rounded maximum.
                            this.TensionRequired = (float)Math.Round(generictoAdd.CumulativeTension, 0);
                        }

                        if (generictoAdd.SWBP > this.SWBP)
                        {
                            // Unlike TensionRequired, the maximum SWBP is kept unrounded.
                            this.SWBP = generictoAdd.SWBP;
                        }

                        // Check the SWBP limits
                        if (generictoAdd.SWBP > this.MaxSWBP)
                        {
                            // With MaxSWBP at 575 and SafetyFactor at 0.8, a step at 600 sets
                            // SWBPExceeded. A step at 500 sets the warning flag, since it is above
                            // 460. A step at 400 sets neither.
                            SWBPExceeded = true;
                        }
                        else if (generictoAdd.SWBP > Forms.PullDashboard.CurrentSetting.SafetyFactor * this.MaxSWBP)
                        {
                            SWBPWarningExceeded = true;
                        }

                        // This carries the step's cumulative tension into the next step as its
                        // back tension, so tensions compound in Records order.
                        reelBackTension = generictoAdd.CumulativeTension;

                        steps.Add(generictoAdd);
                    }

                    // Sorts the steps by key so they appear in the correct order
                    steps.Sort();
                }

                // Tensions were chained in Records order before the sort, so sorting changes only
                // the order of the returned list.
                return steps;

            }
        }

        /// <summary>
        /// Gets the maximum allowable sidewall bearing pressure for the conduit's inner bending radius
        /// </summary>
        public float MaxSWBP { get { return 300f * (this.Configuration.Conduit.InnerBendingRadius / 12); } }

        /// <summary>
        /// Gets the tension level that is required to perform this pull
        /// </summary>
        public float TensionRequired { get; set; }

        /// <summary>
        /// Gets or sets the configuration record of this cable pull
        /// </summary>
        public PullConfiguration Configuration
        {
            // Each read wraps record 0 in a new PullConfiguration, so the report methods rebuild
            // it on every access. The setter passes the save flag false.
            get { return new PullConfiguration(this.GetRecord(0)); }
            set { this.UpdateRecord(value, false); }
        }

        public void ExportToXML(string filepath)
        {
            // Create a new StreamWriter
            try
            {
                // The file is overwritten rather than appended. Any exception, whether from
                // opening the file or from the exporter, is appended to MessageHandler instead of
                // being thrown.
                using (StreamWriter sw = new StreamWriter(filepath, false))
                {
                    // Begin generating the workbook
                    sw.WriteLine(XML.Exporter.GenerateWorkbook());

                    // Begin generating cable pull
                    sw.WriteLine(XML.Exporter.GenerateWorksheet("Cable Pull"));

                    // The style is set on XML.Exporter itself, so it makes the product lines bold.
                    // It is set back to Default before the detail lines.
                    XML.Exporter.StyleID = XML.StyleManager.Bold;

                    sw.WriteLine(XML.Exporter.WriteSingleLine(ProductRegistration.Licensing.ProductName + ", Version " + ProductRegistration.Licensing.ProductVersion));
                    sw.WriteLine(XML.Exporter.WriteSingleLine("Raldevex Solutions"));
                    sw.WriteLine(XML.Exporter.WriteSingleLine(""));

                    XML.Exporter.StyleID = XML.StyleManager.Default;

                    sw.WriteLine(XML.Exporter.WriteSingleLine("Cable Pull Path: " + this.FilePath));
                    sw.WriteLine(XML.Exporter.WriteSingleLine("Report Generated: " + DateTime.Now.ToString()));

                    sw.WriteLine(XML.Exporter.TerminateWorksheet());
                    sw.WriteLine(XML.Exporter.TerminateWorkbook());

                    sw.Close();
                }
            }
            catch (Exception ex) { MessageHandler.AppendToErrorMessage(ex.Message); }
        }

        /// <summary>
        /// Print the file to PDF
        /// </summary>
        /// <param name="filename">The filepath of the PDF being printed to</param>
        public void PrintPDF(string filename)
        {
            // The PdfWriter targets the file named here; the PDF is completed only when
            // pdfDoc.Close runs at the end.
            Document pdfDoc = new Document(new PdfDocument(new PdfWriter(filename)));

            // Software info
            pdfDoc.Add(new Paragraph("SafePull, Version " + ProductRegistration.Licensing.ProductVersion.ToString()));
            pdfDoc.Add(new Paragraph("Copyright 2020, Raldevex Solutions"));
            pdfDoc.Add(new Paragraph("All Rights Reserved"));
            // A paragraph holding only a newline serves as a blank line between report sections.
            pdfDoc.Add(new Paragraph(Environment.NewLine));

            pdfDoc.Add(new Paragraph("Path: " + this.FilePath));
            pdfDoc.Add(new Paragraph("Pull Description: " + this.Configuration.Description));
            pdfDoc.Add(new Paragraph("Report Generated: " + DateTime.Now.ToString()));
            pdfDoc.Add(new Paragraph(Environment.NewLine));

            // Cable Pull Config
            pdfDoc.Add(new Paragraph("Cable Bundle: " + this.Configuration.ShortHand()));

            // The jam ratio line appears only for the cradle lay.
            if (Configuration.CableLay == (byte)LAYS.CRADLE)
            {
                pdfDoc.Add(new Paragraph("Jam Ratio: " + this.Configuration.JamRatio.ToString()));
            }

            pdfDoc.Add(new Paragraph("Cable Material: " + this.Configuration.Cable.MaterialName));
            pdfDoc.Add(new Paragraph("Material Stress Constant: " + this.Configuration.Cable.MaterialStressConstant.ToString()));
            pdfDoc.Add(new Paragraph("Cable Weight (lbs./ft.): " + this.Configuration.Cable.WeightPerFoot.ToString()));
            pdfDoc.Add(new Paragraph("Total Weight (lbs./ft.): " + this.Configuration.TotalWeight.ToString()));
            pdfDoc.Add(new Paragraph("Conduit Size (in.): " + this.Configuration.Conduit.ConduitSize.ToString()));
            pdfDoc.Add(new Paragraph("Percent Fill: " + this.Configuration.PercentFill.ToString()));
            pdfDoc.Add(new Paragraph("Cable Clearance (in.): " + this.Configuration.CableClearance.ToString()));
            pdfDoc.Add(new Paragraph("Bending Radius (in.): " + this.Configuration.Conduit.InnerBendingRadius.ToString()));
            pdfDoc.Add(new Paragraph("Global COF: " + this.Configuration.GlobalCOF.ToString()));
            pdfDoc.Add(new Paragraph("Global WCF: " + this.Configuration.WCF.ToString()));
            pdfDoc.Add(new Paragraph(Environment.NewLine));

            pdfDoc.Add(new Paragraph("Pull Safety Factor: " + Forms.PullDashboard.CurrentSetting.SafetyFactor.ToString()));
            pdfDoc.Add(new Paragraph("Maximum Allowable Pulling Tension (lbs.): " + this.Configuration.Cable.MaximumAllowableTension.ToString()));
            pdfDoc.Add(new Paragraph("Maximum Allowable SWBP (lbs./ft.): " + this.MaxSWBP.ToString()));

            // Reading Steps recalculates TensionRequired and the SWBP flags that these checks use.
            List<Step> steps = this.Steps;
            // Danger takes precedence over warning. With a maximum tension of 5000 and a
            // SafetyFactor of 0.8, a pull needing 5200 gives the danger line, 4500 gives the
            // warning because it is above 4000, and 3900 gives no line.
            if (TensionRequired > Configuration.Cable.MaximumAllowableTension)
            {
                pdfDoc.Add(new Paragraph("Danger - The tension required to perform this pull exceeds the maximum tension that can be safely applied to this cable. Redesign the pull."));
            }
            else if (this.TensionRequired > Forms.PullDashboard.CurrentSetting.SafetyFactor * this.Configuration.Cable.MaximumAllowableTension)
            {
                // The safety factor is multiplied by 100 so that it reads as a percentage of the
                // maximum.
                pdfDoc.Add(new Paragraph("Warning - The tension required to perform this pull exceeds " + (Forms.PullDashboard.CurrentSetting.SafetyFactor * 100).ToString() + "% of the maximum tension that can be safely applied to this cable. Consider redesigning the pull."));
            }

            // The SWBP lines are chosen independently of the tension lines, so a report can carry
            // one of each. At most one SWBP line appears, because the danger flag is tested first.
            if (SWBPExceeded)
            {
                pdfDoc.Add(new Paragraph("Danger - The sidewall bearing pressure applied to this cable exceeds the maximum that can be safely applied. Redesign the pull."));
            }
            else if (SWBPWarningExceeded)
            {
                pdfDoc.Add(new Paragraph("Warning - The sidewall bearing pressure applied to this cable exceeds " + (Forms.PullDashboard.CurrentSetting.SafetyFactor * 100).ToString() + "% of the maximum that can be safely applied. Redesign the pull."));
            }

            foreach (Step step in steps)
            {
                // Each step adds its own table, followed by an empty paragraph as spacing.
                pdfDoc.Add(step.GetPDFTable());
                pdfDoc.Add(new Paragraph(""));
            }

            // Closing the document finishes the PDF output and releases the file.
            pdfDoc.Close();
        }

        /// <summary>
        /// This builds the same report as PrintPDF as plain text.
        /// </summary>
        public string GetText()
        {
            // Software info
            string text = "SafePull, Version " + ProductRegistration.Licensing.ProductVersion.ToString();
            text += Environment.NewLine + "Copyright 2020, Raldevex Solutions";
            text += Environment.NewLine + "All Rights Reserved";
            text += Environment.NewLine + Environment.NewLine;

            // Each line ends with Environment.NewLine, and an extra NewLine on its own gives the
            // blank line between sections.
            text += "Path: " + this.FilePath + Environment.NewLine;
            text += "Pull Description: " + this.Configuration.Description + Environment.NewLine;
            text += "Report Generated: " + DateTime.Now.ToString() + Environment.NewLine;
            text += Environment.NewLine;

            // Cable Pull Config
            text += "Cable Bundle: " + this.Configuration.ShortHand() + Environment.NewLine;

            if (Configuration.CableLay == (byte)LAYS.CRADLE)
            {
                text += "Jam Ratio: " + this.Configuration.JamRatio.ToString() + Environment.NewLine;
            }

            text += "Cable Material: " + this.Configuration.Cable.MaterialName + Environment.NewLine;
            text += "Material Stress Constant: " + this.Configuration.Cable.MaterialStressConstant.ToString() + Environment.NewLine;
            text += "Cable Weight (lbs./ft.): " + this.Configuration.Cable.WeightPerFoot.ToString() + Environment.NewLine;
            text += "Total Weight (lbs./ft.): " + this.Configuration.TotalWeight.ToString() + Environment.NewLine;
            text += "Conduit Size (in.): " + this.Configuration.Conduit.ConduitSize.ToString() + Environment.NewLine;
            text += "Percent Fill: " + this.Configuration.PercentFill.ToString() + Environment.NewLine;
            text += "Cable Clearance (in.): " + this.Configuration.CableClearance.ToString() + Environment.NewLine;
            text += "Bending Radius (in.): " + this.Configuration.Conduit.InnerBendingRadius.ToString() + Environment.NewLine;
            text += "Global COF: " + this.Configuration.GlobalCOF.ToString() + Environment.NewLine;
            text += "Global WCF: " + this.Configuration.WCF.ToString() + Environment.NewLine;
            text += Environment.NewLine;

            text += "Pull Safety Factor: " + Forms.PullDashboard.CurrentSetting.SafetyFactor.ToString() + Environment.NewLine;
            text += "Maximum Allowable Pulling Tension (lbs.): " + this.Configuration.Cable.MaximumAllowableTension.ToString() + Environment.NewLine;
            text += "Maximum Allowable SWBP (lbs./ft.): " + this.MaxSWBP.ToString() + Environment.NewLine;

            // Steps is read after the header lines and before the checks, because reading it is
            // what sets TensionRequired and the SWBP flags tested next.
            List<Step> steps = this.Steps;
            if (TensionRequired > Configuration.Cable.MaximumAllowableTension)
            {
                text += "Danger - The tension required to perform this pull exceeds the maximum tension that can be safely applied. Redesign the pull." + Environment.NewLine;
            }
            else if (this.TensionRequired > Forms.PullDashboard.CurrentSetting.SafetyFactor * this.Configuration.Cable.MaximumAllowableTension)
            {
                text += "Warning - The tension required to perform this pull exceeds " + (Forms.PullDashboard.CurrentSetting.SafetyFactor * 100).ToString() + "% of the maximum tension that can be safely applied. Consider redesigning the pull." + Environment.NewLine;
            }

            if (SWBPExceeded)
            {
                text += "Danger - The sidewall bearing pressure applied to this cable exceeds the maximum that can be safely applied. Redesign the pull." + Environment.NewLine;
            }
            else if (SWBPWarningExceeded)
            {
                text += "Warning - The sidewall bearing pressure applied to this cable exceeds " + (Forms.PullDashboard.CurrentSetting.SafetyFactor * 100).ToString() + "% of the maximum that can be safely applied. Redesign the pull." + Environment.NewLine;
            }

            foreach (Step step in steps)
            {
                // Each step's text is appended directly, with nothing added between steps, unlike
                // the empty paragraph used in the PDF.
                text += step.GetText();
            }

            return text;
        }

        /// <summary>
        /// Returns the report as one XML string in the PDF's section order, except for the order of
        /// the time and description rows. Each value is written as a label and value pair through
        /// PrintXMLAttribute rather than as a single line.
        /// </summary>
        public string GetXML()
        {
            string xml = "";

            xml += XML.Exporter.GenerateWorkbook();
            xml += XML.Exporter.GenerateWorksheet("Cable Pull");
            // Two columns are set: the first, 250 wide, holds the labels, and the second uses the
            // exporter's default width.
            xml += XML.Exporter.GenerateColumns(new float[2] { 250, XML.Exporter.DefaultColumnWidth });

            // As in ExportToXML, the shared StyleID is set to Bold for the product lines and then
            // restored to Default before the attribute rows.
            XML.Exporter.StyleID = XML.StyleManager.Bold;

            xml += XML.Exporter.WriteSingleLine(ProductRegistration.Licensing.ProductName + ", Version " + ProductRegistration.Licensing.ProductVersion);
            xml += XML.Exporter.WriteSingleLine("Raldevex Solutions");
            xml += XML.Exporter.WriteSingleLine("");

            XML.Exporter.StyleID = XML.StyleManager.Default;

            xml += XML.Exporter.PrintXMLAttribute("Path", this.FilePath);
            xml += XML.Exporter.PrintXMLAttribute("Report Generated", DateTime.Now.ToString());
            // Here the generated time comes before the pull description, which is the reverse of
            // the PDF and text reports.
            xml += XML.Exporter.PrintXMLAttribute("Pull Description", this.Configuration.Description);
            xml += XML.Exporter.WriteSingleLine("");

            xml += XML.Exporter.PrintXMLAttribute("Cable Bundle", this.Configuration.ShortHand());

            if (Configuration.CableLay == (byte)LAYS.CRADLE)
            {
                xml += XML.Exporter.PrintXMLAttribute("Jam Ratio", this.Configuration.JamRatio.ToString());
            }

            xml += XML.Exporter.PrintXMLAttribute("Cable Material", this.Configuration.Cable.MaterialName);
            xml += XML.Exporter.PrintXMLAttribute("Material Stress Constant", this.Configuration.Cable.MaterialStressConstant.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Cable Weight (lbs./ft.)", this.Configuration.Cable.WeightPerFoot.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Total Weight (lbs./ft.)", this.Configuration.TotalWeight.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Conduit Size (in.)", this.Configuration.Conduit.ConduitSize.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Percent Fill", this.Configuration.PercentFill.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Cable Clearance (in.)", this.Configuration.CableClearance.ToString());
            // This row is labelled Inner Bending Radius, while the PDF and text reports say
            // Bending Radius; all three print Conduit.InnerBendingRadius.
            xml += XML.Exporter.PrintXMLAttribute("Inner Bending Radius (in.)", this.Configuration.Conduit.InnerBendingRadius.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Global COF", this.Configuration.GlobalCOF.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Global WCF", this.Configuration.WCF.ToString());
            xml += XML.Exporter.WriteSingleLine("");

            xml += XML.Exporter.PrintXMLAttribute("Pull Safety Factor", Forms.PullDashboard.CurrentSetting.SafetyFactor.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Maximum Allowable Pulling Tension (lbs.)", this.Configuration.Cable.MaximumAllowableTension.ToString());
            xml += XML.Exporter.PrintXMLAttribute("Maximum Allowable SWBP (lbs./ft.)", this.MaxSWBP.ToString());

            // Reading Steps recalculates the totals that these checks use.
            List<Step> steps = this.Steps;
            if (TensionRequired > Configuration.Cable.MaximumAllowableTension)
            {
                xml += XML.Exporter.WriteSingleLine("Danger - The tension required to perform this pull exceeds the maximum tension that can be safely applied. Redesign the pull.");
            }
            else if (this.TensionRequired > Forms.PullDashboard.CurrentSetting.SafetyFactor * this.Configuration.Cable.MaximumAllowableTension)
            {
                xml += XML.Exporter.WriteSingleLine("Warning - The tension required to perform this pull exceeds " + (Forms.PullDashboard.CurrentSetting.SafetyFactor * 100).ToString() + "% of the maximum tension that can be safely applied. Consider redesigning the pull.");
            }

            if (SWBPExceeded)
            {
                xml += XML.Exporter.WriteSingleLine("Danger - The sidewall bearing pressure applied to this cable exceeds the maximum that can be safely applied. Redesign the pull.");
            }
            else if (SWBPWarningExceeded)
            {
                xml += XML.Exporter.WriteSingleLine("Warning - The sidewall bearing pressure applied to this cable exceeds " + (Forms.PullDashboard.CurrentSetting.SafetyFactor * 100).ToString() + "% of the maximum that can be safely applied. Redesign the pull.");
            }

            foreach (Step step in steps)
            {
                // Each step appends its own XML fragment after the danger and warning lines.
                xml += step.GetXML();
            }

            return xml;
        }
    }
}
