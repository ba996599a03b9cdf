/*
 * Drives the cable library through its forms. AECable is filled in, its pickers are answered, and
 * Apply is clicked, then the stored record is read back from PullDashboard.CableManager. The
 * Cables page is searched and its inactive switch toggled, the cable list's columns are compared
 * with Cable.ToStringArray and the text export, every column is sorted, and the dialog's
 * unsaved-changes text is checked. Controls and handlers are reached by their private names
 * through TestSupport.Field and TestSupport.Click, so renaming any of them breaks these tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SafePull.Controls;
using SafePull.Forms;
using SafePull.Model;
using SmartControls;
using Xunit;

namespace SafePull.Tests
{
    /// <summary>
    /// The cable library: AECable with its pickers, the Cables page, and the cable list's columns.
    /// </summary>
    public class CableTests
    {
        public CableTests()
        {
            // Every test here needs the shared data folder, so a null folder fails the test before
            // any manager is used.
            Assert.NotNull(TestSupport.DataFolder);
        }

        /// <summary>
        /// Clicks a picker button on the dialog. While TestSupport.Answer waits for the modal
        /// chooser of type T, it selects the row with the given key in the ListView inside the
        /// named panel, then clicks the chooser's Apply handler. Single throws unless that panel
        /// holds exactly one ListView.
        /// </summary>
        private static void Choose<T>(AECable dialog, string button, string panel, int key) where T : Form
        {
            TestSupport.Answer<T>(() => TestSupport.Click(dialog, button), chooser =>
            {
                TestSupport.Select(TestSupport.Field<UserControl>(chooser, panel).Controls.OfType<ListView>().Single(), key);
                TestSupport.Click(chooser, "btnApply_Click");
            });
        }

        /// <summary>
        /// The first half adds a new cable and the second half reopens that record to edit it.
        /// </summary>
        [Fact]
        public void AECableAddsACableFromThePickersAndEditsItUnderItsKey()
        {
            Cable added;
            using (AECable dialog = new AECable())
            {
                dialog.Show();
                // Descriptor, conductor count, outer diameter and weight per foot are typed. Size,
                // material and voltage can only be set through the three choosers below.
                TestSupport.Field<SmartField>(dialog, "tbDescriptor").Text = "3/C 4/0 AWG Cu picked";
                TestSupport.Field<SmartByteField>(dialog, "tbNumConductors").Text = "3";
                TestSupport.Field<SmartDoubleField>(dialog, "tbOD").Text = "1.5";
                TestSupport.Field<SmartDoubleField>(dialog, "tbWPF").Text = "2.1";
                Choose<ChooseWireSize>(dialog, "btnChoose_Click", "cspSizes", TestSupport.Size4_0);
                Choose<ChooseMaterial>(dialog, "btnChooseMaterial_Click", "mpMaterials", TestSupport.Copper);
                Choose<ChooseVoltage>(dialog, "btnChooseVoltage_Click", "vcpVoltages", TestSupport.Volts600);
                // The size chooser also writes the chosen size's text into the dialog's size
                // field.
                Assert.Equal("4/0 AWG", TestSupport.Field<SmartField>(dialog, "tbCableSize").Text);

                TestSupport.Click(dialog, "btnApply_Click");
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // The record is read from the manager by the key the dialog assigned, so the test
                // checks what was stored rather than the dialog's own object.
                added = PullDashboard.CableManager.GetCable(dialog.Cable.RecordKey);
            }
            // Skip(1) drops the key column. The empty entry is the specification, which the dialog
            // never set. The floats 2.1 and 1.5 come back as text in the WPF and O/D columns.
            Assert.Equal(new[] { "3/C 4/0 AWG Cu picked", "", "600V", "Copper", "4/0 AWG", "3", "2.1", "1.5", "True" }, added.ToStringArray().Skip(1));
            // Three 4/0 copper conductors give 3 x 0.008 x 211600 = 5078.4, which is kept as 5078.
            Assert.Equal(5078, added.MaximumAllowableTension);

            // Constructed with an existing cable, the dialog edits that record instead of adding
            // one.
            using (AECable dialog = new AECable(added))
            {
                dialog.Show();
                TestSupport.Field<SmartField>(dialog, "tbDescriptor").Text = "renamed";
                TestSupport.Field<CheckBox>(dialog, "cbActive").Checked = false;
                TestSupport.Click(dialog, "btnApply_Click");
            }
            // Reading under the same key shows that the edit replaced the record.
            Cable edited = PullDashboard.CableManager.GetCable(added.RecordKey);
            Assert.Equal("renamed", edited.Descriptor);
            Assert.False(edited.Active);
            // The size key survives even though no chooser was used during the edit.
            Assert.Equal(TestSupport.Size4_0, edited.WireSizeKey);
        }

        [Fact]
        public void AECableRefusesMissingRequiredFields()
        {
            using (AECable dialog = new AECable())
            {
                dialog.Show();
                // Dismiss returns the message box text and closes the box, so the test can read
                // which fields were named.
                string shown = TestSupport.Dismiss(() => TestSupport.Click(dialog, "btnApply_Click"));
                Assert.Contains("Descriptor", shown);
                Assert.Contains("Number of Conductors", shown);
                // A refused Apply leaves DialogResult unset and Cable null, so a caller sees no
                // cable created.
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Null(dialog.Cable);
            }
        }

        [Fact]
        public void CablesPageSearchesHidesInactiveAndRefreshesAfterAnAdd()
        {
            // A fresh tag keeps cables from other tests out of the search results.
            string tag = Guid.NewGuid().ToString("N");
            TestSupport.AddCable("active " + tag, 1f, 1f, true);
            TestSupport.AddCable("inactive " + tag, 1f, 1f, false);

            using (PullDashboard dashboard = new PullDashboard(""))
            {
                dashboard.Show();
                CablePanel library = TestSupport.Field<CablePanel>(dashboard, "cpLibrary");
                // The tag is typed in upper case while the descriptors hold it in lower case, so a
                // match shows the search ignores case.
                TestSupport.Field<SmartField>(library, "tbSearch").Text = tag.ToUpper();
                // SubItems[1] is the Descriptor column, because Key is column 0. With inactive
                // cables hidden, only the active one is listed.
                Assert.Equal(new[] { "active " + tag }, library.ListView.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));

                // Ticking the dashboard's checkbox refills the library with the inactive cable
                // too.
                TestSupport.Field<CheckBox>(dashboard, "cbShowInactive").Checked = true;
                Assert.Equal(2, library.ListView.Items.Count);

                // Add Cable...: after OK the library and the pull's cable picker list the new cable.
                TestSupport.Answer<AECable>(() => TestSupport.Click(dashboard, "btnAddCable_Click"), dialog =>
                {
                    // The new cable's descriptor carries the tag, so the still-open search keeps
                    // listing it.
                    TestSupport.Field<SmartField>(dialog, "tbDescriptor").Text = "added " + tag;
                    TestSupport.Field<SmartByteField>(dialog, "tbNumConductors").Text = "1";
                    TestSupport.Field<SmartDoubleField>(dialog, "tbOD").Text = "0.5";
                    TestSupport.Field<SmartDoubleField>(dialog, "tbWPF").Text = "0.3";
                    // The choosers are not opened here, so the dialog's private selections and
                    // their text fields are set directly.
                    TestSupport.SetField(dialog, "_selectedSize", PullDashboard.WireSizeManager.GetWireSize(TestSupport.Size4_0));
                    TestSupport.SetField(dialog, "_selectedMaterial", PullDashboard.MaterialManager.GetMaterial(TestSupport.Copper));
                    TestSupport.SetField(dialog, "_selectedVoltage", PullDashboard.VoltageClassManager.GetBaseRecord(TestSupport.Volts600));
                    TestSupport.Field<SmartField>(dialog, "tbCableSize").Text = "4/0 AWG";
                    TestSupport.Field<SmartField>(dialog, "tbMaterial").Text = "Copper";
                    TestSupport.Field<SmartField>(dialog, "tbVoltage").Text = "600V";
                    TestSupport.Click(dialog, "btnApply_Click");
                });
                // Three rows show that the library was refilled after OK, with the inactive cable
                // still shown.
                Assert.Equal(3, library.ListView.Items.Count);
                // cpCable is the dashboard's second cable list, the one a new pull picks from, and
                // it must list the new cable as well.
                Assert.Contains(TestSupport.Field<CablePanel>(dashboard, "cpCable").ListView.Items.Cast<ListViewItem>(), item => item.SubItems[1].Text == "added " + tag);
            }
        }

        [Fact]
        public void CableRowsHaveOneFieldPerColumnInTheListAndItsTextExport()
        {
            // TestSupport.AddCable supplies XHHW, 600V, copper, 4/0 AWG and three conductors. Only
            // the descriptor, weight and diameter come from the arguments.
            Cable cable = TestSupport.AddCable("columns", 1f, 1f, true);
            CablePanel panel = new CablePanel();
            panel.FillLV(true);

            // Each row's value count must match the column count, or values would shift into the
            // wrong columns.
            Assert.Equal(panel.ListView.Columns.Count, cable.ToStringArray().Length);
            string path = TestSupport.TempFile(".txt");
            Assert.True(ListViewExporter.ExportAsText(panel.ListView, ";", path));
            string[] lines = File.ReadAllLines(path);
            // The exporter writes four lines before the header, so lines[4] holds the column
            // titles joined by the delimiter.
            Assert.Equal("Key;Descriptor;Specification;Voltage;Material;Size;# Cond.;WPF;O/D (in.);Active", lines[4]);
            // Weight and diameter of 1f export as "1".
            Assert.Contains(cable.RecordKey + ";columns;XHHW;600V;Copper;4/0 AWG;3;1;1;True", lines);
        }

        [Fact]
        public void CableListSortsByEveryColumnAndTheSizeColumnAsText()
        {
            TestSupport.AddCable("sort a", 1f, 1f, true);
            TestSupport.AddCable("sort b", 2f, 2f, true);
            CablePanel panel = new CablePanel();
            panel.FillLV(true);
            // OnColumnClick is protected, so reflection calls it to raise ColumnClick the way a
            // header click would.
            MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.Instance | BindingFlags.NonPublic);

            // A list sorts only once it is on screen.
            using (Form host = new Form())
            {
                host.Controls.Add(panel);
                host.Show();
                // Clicking every column once must not throw for any column's data type.
                for (int column = 0; column < panel.ListView.Columns.Count; column++)
                    columnClick.Invoke(panel.ListView, new object[] { new ColumnClickEventArgs(column) });

                // Column 7 is WPF. Its values are captured before a final click sorts by it.
                string[] weights = panel.ListView.Items.Cast<ListViewItem>().Select(item => item.SubItems[7].Text).ToArray();
                columnClick.Invoke(panel.ListView, new object[] { new ColumnClickEventArgs(7) });
                // Comparing against numeric order shows WPF sorts as numbers, for example 2 before
                // 10, not as text.
                Assert.Equal(weights.OrderBy(weight => float.Parse(weight)), panel.ListView.Items.Cast<ListViewItem>().Select(item => item.SubItems[7].Text));
            }
            // Column 5 is Size. Values such as "4/0 AWG" are not numbers, so that column is sorted
            // as text.
            Assert.Equal(SmartControls.DataType.Text, panel.ListView.Sorter.DataTypes[5]);
        }

        [Fact]
        public void ChangedConductorCountCountsAsUnsaved()
        {
            using (AECable dialog = new AECable(TestSupport.AddCable("unsaved", 1f, 1f, true)))
            {
                // GetText serves as the snapshot of the dialog's contents. If a changed conductor
                // count left it unchanged, the edit would not count as unsaved.
                string original = dialog.GetText();
                TestSupport.Field<SmartByteField>(dialog, "tbNumConductors").Text = "4";
                Assert.NotEqual(original, dialog.GetText());
            }
        }
    }
}
