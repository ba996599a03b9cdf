using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using FileManager;
using ProductRegistration;
using SafePull.Forms;
using SafePull.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SafePull.Tests
{
    /// <summary>
    /// Starts the program's shared state as LauncherForm does, with its data in a fresh temporary
    /// folder, and reaches into forms the way a user would.
    /// </summary>
    static class TestSupport
    {
        public static readonly string DataFolder;

        static TestSupport()
        {
            string config = Path.Combine(Path.GetTempPath(), "safepull-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(config);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            DataFolder = Path.Combine(config, "SafePull PE");

            Licensing.ProductName = "SafePull PE";
            Licensing.ReadLicense();
            Licensing.ProductVersion = "1.0.2";
            StartDashboard();
        }

        /// <summary>
        /// Kept apart so that the dashboard's managers start only after the lines above: Mono
        /// starts a class when it compiles a method that uses it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void StartDashboard()
        {
            // No test asks the maker's server.
            PullDashboard.CurrentSetting.CheckUpdate = false;
        }

        // Keys of the managers' defaults: Copper, 4/0 AWG, 600V and the 3 in. conduit (36 in. radius).
        public const int Copper = 0, Size4_0 = 11, Volts600 = 1, Conduit3In = 4;

        /// <summary>
        /// A 3-conductor 4/0 AWG copper cable in the cable library.
        /// </summary>
        public static Cable AddCable(string descriptor, float weightPerFoot, float outerDiameter, bool active)
        {
            Dictionary<string, string> data = new Dictionary<string, string>
            {
                { Cable.att_Descriptor, descriptor }, { Cable.att_Spec, "XHHW" }, { Cable.att_NOC, "3" },
                { Cable.att_MaterialKey, Copper.ToString() }, { Cable.att_WireSizeKey, Size4_0.ToString() },
                { Cable.att_VoltageKey, Volts600.ToString() }, { Cable.att_WPF, weightPerFoot.ToString() },
                { Cable.att_OuterDiameter, outerDiameter.ToString() }
            };
            Cable cable = new Cable(data, PullDashboard.CableManager.RecordSet.NextKey, active);
            PullDashboard.CableManager.RecordSet.UpdateRecord(cable, true);
            return cable;
        }

        public static CablePull NewPull(Cable cable, byte lay, int backTension)
        {
            return new CablePull(TempFile(".pull"), new PullConfiguration(cable.RecordKey, Conduit3In, 1, 0.5f, "test pull", lay, backTension, 0));
        }

        public static string TempFile(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)FindField(owner, name).GetValue(owner);
        }

        public static void SetField(object owner, string name, object value)
        {
            FindField(owner, name).SetValue(owner, value);
        }

        private static FieldInfo FindField(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return field;
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// The settings as saved in Settings.dat.
        /// </summary>
        public static Setting SavedSetting()
        {
            RecordSet saved = new RecordSet(Path.Combine(DataFolder, "Settings.dat"), new[] { "Settings.dat" }, 4);
            Assert.True(saved.LoadRecords());
            return new Setting(saved.GetRecord(0));
        }

        /// <summary>
        /// Runs a form's event handler as a click would.
        /// </summary>
        public static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        public static void Select(ListView list, int key)
        {
            foreach (ListViewItem item in list.Items)
                item.Selected = item.Text == key.ToString();
        }

        /// <summary>
        /// Runs the action; the first modal dialog of type T that it shows is answered by respond.
        /// Returns the texts the dialog showed, null when none was shown.
        /// </summary>
        public static string Answer<T>(Action action, Action<T> respond) where T : Form
        {
            string shown = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Modal);
                    if (dialog == null)
                        return;
                    timer.Stop();
                    shown = Texts(dialog);
                    respond(dialog);
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>
        /// Closes the first modal dialog the action shows; returns its texts.
        /// </summary>
        public static string Dismiss(Action action)
        {
            return Answer<Form>(action, dialog => dialog.Close());
        }

        private static string Texts(Control control)
        {
            StringBuilder texts = new StringBuilder(control.Text).Append('\n');
            foreach (Control child in control.Controls)
                texts.Append(Texts(child));
            return texts.ToString();
        }
    }
}
