/*
 * Checks the model layer without forms: each manager's default record count and its data file, the
 * filtering of inactive records, the tension and SWBP formulas for pull and bend steps under the
 * single and cradle lays, the warning and danger thresholds, and the PDF and XML reports. Pulls
 * come from TestSupport.NewPull with a cable, a lay and a back tension, and steps are added under
 * pull.NextKey. Expected figures are worked out in each test with the same rounding the model
 * applies, so most are compared exactly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using SafePull.Forms;
using SafePull.Model;
using Xunit;

namespace SafePull.Tests
{
    public class ModelTests
    {
        public ModelTests()
        {
            Assert.NotNull(TestSupport.DataFolder);
        }

        [Fact]
        public void ManagersStartWithTheirDefaultsAndReadThemBack()
        {
            // These are the default record counts of materials, conduits, voltage classes and wire
            // sizes.
            Assert.Equal(4, PullDashboard.MaterialManager.GetBaseRecords(false).Count);
            Assert.Equal(7, PullDashboard.ConduitManager.GetBaseRecords(false).Count);
            Assert.Equal(19, PullDashboard.VoltageClassManager.GetBaseRecords(false).Count);
            Assert.Equal(30, PullDashboard.WireSizeManager.GetBaseRecords(false).Count);
            Assert.Equal("4/0 AWG", PullDashboard.WireSizeManager.GetWireSize(TestSupport.Size4_0).TradeSize);
            foreach (string file in new[] { "Cables.dat", "Conduits.dat", "Materials.dat", "VoltageClasses.dat", "WireSizes.dat", "Settings.dat" })
                Assert.True(File.Exists(Path.Combine(TestSupport.DataFolder, file)), file);

            // A second start reads the file instead of writing the defaults again.
            string materials = Path.Combine(TestSupport.DataFolder, "Materials.dat");
            // An unchanged write time shows that the second manager only read the existing file.
            DateTime written = File.GetLastWriteTimeUtc(materials);
            MaterialManager again = new MaterialManager();
            Assert.Equal(4, again.GetBaseRecords(false).Count);
            Assert.Equal(written, File.GetLastWriteTimeUtc(materials));
        }

        [Fact]
        public void InactiveRecordsAreListedOnlyWhenAsked()
        {
            Cable inactive = TestSupport.AddCable("inactive cable", 1f, 1f, false);

            // Passing false omits inactive records. Passing true lists them.
            Assert.DoesNotContain(PullDashboard.CableManager.GetBaseRecords(false), r => r.RecordKey == inactive.RecordKey);
            Cable listed = (Cable)PullDashboard.CableManager.GetBaseRecords(true).Single(r => r.RecordKey == inactive.RecordKey);
            Assert.Equal("inactive cable", listed.Descriptor);
        }

        [Fact]
        public void PullAndBendStepsComputeTheirTensionsAndSWBP()
        {
            // The cable weighs 2.1 lbs./ft. with a 1.5 in. diameter, under the single lay and 100
            // lbs. of back tension.
            CablePull pull = TestSupport.NewPull(TestSupport.AddCable("calc", 2.1f, 1.5f, true), (byte)LAYS.SINGLE, 100);
            // The arguments are description, rise, length, COF, the active flag and key.
            pull.AddStep(new PullStep("flat", 0, 100, 0.5f, true, pull.NextKey));
            // The arguments are description, angle in degrees, COF, the active flag and key.
            pull.AddStep(new BendStep("90", 90, 0.5f, true, pull.NextKey));

            List<Step> steps = pull.Steps;

            // Flat: weight x length x COF, 2.1 x 100 x 0.5, on top of the 100 lbs. back tension.
            Assert.Equal(105f, steps[0].StepTension);
            Assert.Equal(205f, steps[0].CumulativeTension);
            // Bend: the tension entering it times e^(COF x angle).
            float leaving = (float)Math.Round(205 * Math.Exp(0.5 * Math.PI / 2), 2);
            Assert.Equal(leaving, steps[1].CumulativeTension);
            Assert.Equal(leaving - 205f, steps[1].StepTension, 2);
            // Single lay: tension over the inner bending radius in feet, (36 - 3 / 2) / 12.
            Assert.Equal((float)Math.Round(leaving / (34.5 / 12)), steps[1].SWBP);
            Assert.Equal(steps[1].SWBP, pull.SWBP);
            // The tension required is the last step's cumulative tension, rounded.
            Assert.Equal((float)Math.Round(leaving), pull.TensionRequired);
            // The allowed SWBP is 300 lbs. times the 2.875 ft. radius, or 862.5.
            Assert.Equal(300f * 34.5f / 12, pull.MaxSWBP);

            // Without steps nothing is required.
            pull.RemoveStep(2, false);
            pull.RemoveStep(1, false);
            Assert.Empty(pull.Steps);
            Assert.Equal(0f, pull.TensionRequired);
            Assert.Equal(0f, pull.SWBP);
        }

        [Fact]
        public void SlopesAndCradleLayFollowTheirFormulas()
        {
            // The cable weighs 2 lbs./ft. with a 1 in. diameter, under the cradle lay and 500 lbs.
            // of back tension.
            CablePull pull = TestSupport.NewPull(TestSupport.AddCable("slopes", 2f, 1f, true), (byte)LAYS.CRADLE, 500);
            pull.AddStep(new PullStep("up", 30, 50, 0.5f, true, pull.NextKey));
            pull.AddStep(new PullStep("down", -30, 50, 0.5f, true, pull.NextKey));
            pull.AddStep(new BendStep("45", 45, 0.4f, true, pull.NextKey));

            List<Step> steps = pull.Steps;
            // Cradle: WCF = 1 + 4/3 (d / (D - d))^2 with d = 1 and D = 3.
            float wcf = pull.Configuration.WCF;
            // 1 / (3 - 1) = 0.5, squared 0.25, gives a WCF of 1.333.
            Assert.Equal((float)Math.Round(1 + 4.0 / 3 * 0.25, 3), wcf);

            // Rise 30 over 50: sin 0.6, cos 0.8; up adds weight x length x (sin + COF cos).
            float up = (float)Math.Round(wcf * 2 * 50 * (0.6 + 0.5 * 0.8), 2);
            Assert.Equal(up, steps[0].StepTension, 2);
            // steps[1 - 1] is the first step, which starts from the 500 lbs. of back tension.
            Assert.Equal(500 + up, steps[1 - 1].CumulativeTension, 2);
            // Down takes weight x length x (sin - COF cos) off.
            float down = (float)Math.Round(wcf * 2 * 50 * (0.6 - 0.5 * 0.8), 2);
            Assert.Equal(-down, steps[1].StepTension, 2);
            Assert.Equal(500 + up - down, steps[1].CumulativeTension, 2);

            // Cradle SWBP: (3 WCF - 2) x T / (3 R).
            float leaving = steps[2].CumulativeTension;
            // 3 x 1.333 - 2 is about 2, divided by 3 x 2.875 = 8.625.
            Assert.Equal((float)Math.Round((3 * wcf - 2) * leaving / (3 * 34.5f / 12)), steps[2].SWBP);
        }

        [Fact]
        public void ReportsWarnOfTensionPastTheSafetyFactorAndDangerPastTheLimit()
        {
            // 3 x 0.008 x 211600 = 5078 lbs. allowed.
            Cable cable = TestSupport.AddCable("limits", 2f, 1f, true);
            Assert.Equal(5078, cable.MaximumAllowableTension);
            // 10 ft. at 2 lbs./ft. with COF 0.5 adds 10 lbs. That makes 4110, past 80% of 5078
            // (4062.4) but below 5078 itself.
            CablePull pull = TestSupport.NewPull(cable, (byte)LAYS.SINGLE, 4100);
            pull.AddStep(new PullStep("flat", 0, 10, 0.5f, true, pull.NextKey));

            Assert.Equal(4110f, pull.Steps.Last().CumulativeTension);
            Assert.Contains("Warning - The tension required to perform this pull exceeds 80%", pull.GetText());
            Assert.DoesNotContain("Danger - The tension", pull.GetText());

            // A further 1000 lbs. brings the pull to 5110, past the 5078 maximum.
            pull.AddStep(new PullStep("long", 0, 1000, 0.5f, true, pull.NextKey));
            Assert.Equal(5110f, pull.Steps.Last().CumulativeTension);
            Assert.Contains("Danger - The tension required to perform this pull exceeds the maximum", pull.GetText());

            // Read again from its file, before its steps are listed, the pull reports the same danger.
            pull.SaveRecords();
            Assert.Contains("Danger - The tension required to perform this pull exceeds the maximum", new CablePull(pull.FilePath).GetText());
            Assert.Contains("Danger - The tension required to perform this pull exceeds the maximum", new CablePull(pull.FilePath).GetXML());
        }

        [Fact]
        public void PrintPDFWritesAPageForTheReport()
        {
            CablePull pull = TestSupport.NewPull(TestSupport.AddCable("pdf", 2f, 1f, true), (byte)LAYS.CRADLE, 100);
            pull.AddStep(new PullStep("flat", 0, 100, 0.5f, true, pull.NextKey));
            pull.AddStep(new BendStep("90", 90, 0.5f, true, pull.NextKey));
            string path = TestSupport.TempFile(".pdf");

            pull.PrintPDF(path);

            string pdf = File.ReadAllText(path);
            Assert.StartsWith("%PDF", pdf);
            // \b keeps "/Pages" from counting, so the match is a real page object.
            Assert.True(Regex.Matches(pdf, @"/Type\s*/Page\b").Count >= 1);
        }

        [Fact]
        public void XMLReportParsesWithItsTerminators()
        {
            // "<", "&" and ">" in the descriptor and description test the report's escaping.
            CablePull pull = TestSupport.NewPull(TestSupport.AddCable("xml <&>", 2f, 1f, true), (byte)LAYS.CRADLE, 100);
            pull.AddStep(new PullStep("flat & level", 0, 100, 0.5f, true, pull.NextKey));
            float cumulative = pull.Steps[0].CumulativeTension;

            // GetXML leaves the worksheet and workbook open, so the terminators are appended.
            // Parse throws if any text was left unescaped.
            XDocument report = XDocument.Parse(pull.GetXML() + XML.Exporter.TerminateWorksheet() + XML.Exporter.TerminateWorkbook());

            // The SpreadsheetML namespace the report's rows and cells use.
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            List<string[]> rows = report.Descendants(ss + "Row").Select(row => row.Elements().Select(cell => cell.Value).ToArray()).ToList();
            Assert.Contains(rows, row => row.SequenceEqual(new[] { "Description", "flat & level" }));
            // The cell holds the float formatted as ToString formats it.
            Assert.Contains(rows, row => row.SequenceEqual(new[] { "Cumulative Tension (lbs.)", cumulative.ToString() }));
            Assert.Contains(rows, row => row[0] == "Jam Ratio");
        }
    }
}
