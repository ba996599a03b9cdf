// Stand-in for the maker's SmartControls library (not available here): self-validating text
// boxes, buttons and list views, and the form that gathers and checks them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CustomMessaging;
using ErrorHandler;

namespace SmartControls
{
    /// <summary>
    /// The open forms the program tracks, and whether new forms stay on top.
    /// </summary>
    public static class SmartFormManager
    {
        public static List<Form> FormList = new List<Form>();
        public static bool TopMost;
    }

    public class SmartForm : Form
    {
        protected string _originalText = "";
        protected bool _saved;
        private List<SmartField> _fields = new List<SmartField>();
        private ToolTip _toolTip = new ToolTip();

        /// <summary>
        /// A snapshot of the editable values, compared with _originalText when the form closes.
        /// </summary>
        public virtual string GetText()
        {
            return "";
        }

        /// <summary>
        /// Gives every smart control its tooltip and gathers the fields that ValidateControls checks.
        /// </summary>
        protected void ProcessControls()
        {
            _fields.Clear();
            ProcessControls(Controls);
        }

        private void ProcessControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string tip = control is SmartField field ? field.ToolTipText
                           : control is SmartButton button ? button.ToolTipText
                           : control is SmartListView list ? list.ToolTipText : null;
                if (!string.IsNullOrEmpty(tip))
                    _toolTip.SetToolTip(control, tip);
                if (control is SmartField)
                    _fields.Add((SmartField)control);
                ProcessControls(control.Controls);
            }
        }

        /// <summary>
        /// True when every field is valid; each invalid one takes its InvalidColor and its
        /// Descriptor joins the error message.
        /// </summary>
        protected bool ValidateControls()
        {
            bool valid = true;
            foreach (SmartField field in _fields)
            {
                if (field.IsValid())
                {
                    field.ResetBackColor();
                }
                else
                {
                    valid = false;
                    field.BackColor = field.InvalidColor;
                    MessageHandler.AppendToErrorMessage(field.Descriptor + " is not valid.");
                }
            }
            return valid;
        }

        /// <summary>
        /// Asks before closing when the values changed and were not saved.
        /// </summary>
        protected void CheckUnsaved(object sender, FormClosingEventArgs e)
        {
            if (!_saved && GetText() != _originalText &&
                CustomMessager.ShowMessage(MessageCategory.YesNo, "Unsaved Changes", "Your changes have not been saved. Close anyway?", Icon) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            TopMost = SmartFormManager.TopMost;
            base.OnLoad(e);
        }
    }

    /// <summary>
    /// A text box that knows whether its text is valid.
    /// </summary>
    public class SmartField : TextBox
    {
        public string Descriptor { get; set; }
        public Color InvalidColor { get; set; }
        public int MinLength { get; set; }
        public string RegexPattern { get; set; }
        public bool Required { get; set; }
        public bool Resizeable { get; set; }
        public string ToolTipText { get; set; }
        public double XSizePercentage { get; set; }
        public double YSizePercentage { get; set; }

        /// <summary>
        /// Empty text is valid unless Required; other text needs MinLength, the pattern and a
        /// valid value.
        /// </summary>
        public bool IsValid()
        {
            if (Text == "")
                return !Required;
            return Text.Length >= MinLength && (string.IsNullOrEmpty(RegexPattern) || Regex.IsMatch(Text, RegexPattern)) && IsValueValid();
        }

        protected virtual bool IsValueValid()
        {
            return true;
        }
    }

    public class SmartIntegerField : SmartField
    {
        public int MinValue { get; set; }
        public int MaxValue { get; set; }

        protected override bool IsValueValid()
        {
            return int.TryParse(Text, out int value) && value >= MinValue && value <= MaxValue;
        }
    }

    public class SmartByteField : SmartField
    {
        public byte MinValue { get; set; }
        public byte MaxValue { get; set; }

        protected override bool IsValueValid()
        {
            return byte.TryParse(Text, out byte value) && value >= MinValue && value <= MaxValue;
        }
    }

    public class SmartDoubleField : SmartField
    {
        public double MinValue { get; set; }
        public double MaxValue { get; set; }

        protected override bool IsValueValid()
        {
            return double.TryParse(Text, out double value) && value >= MinValue && value <= MaxValue;
        }
    }

    public class SmartButton : Button
    {
        public Image BGImageColor { get; set; }
        public Image BGImageGray { get; set; }
        public string ToolTipText { get; set; }
    }

    /// <summary>
    /// The type each list column sorts as.
    /// </summary>
    public static class DataType
    {
        public const int Int = 0;
        public const int Decimal = 1;
        public const int Text = 2;
    }

    /// <summary>
    /// Compares list items by the text of one column, as that column's DataType.
    /// </summary>
    public class LVISorter : IComparer
    {
        public int[] DataTypes { get; set; }
        public int SortingColumn { get; set; }
        public SortOrder Order { get; set; } = SortOrder.Ascending;

        public int Compare(object x, object y)
        {
            string a = ColumnText((ListViewItem)x), b = ColumnText((ListViewItem)y);
            int type = DataTypes == null ? DataType.Text : DataTypes[SortingColumn];
            int result = type != DataType.Text && decimal.TryParse(a, out decimal da) && decimal.TryParse(b, out decimal db)
                ? da.CompareTo(db)
                : string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            return Order == SortOrder.Descending ? -result : result;
        }

        private string ColumnText(ListViewItem item)
        {
            return SortingColumn < item.SubItems.Count ? item.SubItems[SortingColumn].Text : "";
        }
    }

    /// <summary>
    /// A details list that draws its own header and row colours and sorts on a header click.
    /// </summary>
    public class SmartListView : ListView
    {
        public bool AtLeastOneItemRequired { get; set; }
        public Color ColumnHeaderColor { get; set; }
        public int[] ColumnSizes { get; set; }
        public Color EvenRowColor { get; set; }
        public Color OddRowColor { get; set; }
        public string FieldDescriptor { get; set; }
        public Color InvalidColor { get; set; }
        public bool SelectionRequired { get; set; }
        public bool UniqueKeys { get; set; }
        public string ToolTipText { get; set; }
        public LVISorter Sorter { get; set; } = new LVISorter();

        /// <summary>
        /// Keeps the items sorted by Sorter as they are added.
        /// </summary>
        public bool SortOnAdd
        {
            get { return ListViewItemSorter != null; }
            set { ListViewItemSorter = value ? Sorter : null; }
        }

        /// <summary>
        /// Items added before the list had a handle are sorted once it has one.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (SortOnAdd)
                Sort();
        }

        public ListViewItem GenerateLVI(string[] values)
        {
            return new ListViewItem(values);
        }

        /// <summary>
        /// The first column of the selected row as a key, -1 when nothing is selected.
        /// </summary>
        public int GetSelectedItemKey()
        {
            return SelectedItems.Count == 0 ? -1 : int.Parse(SelectedItems[0].Text);
        }

        /// <summary>
        /// Sorts by the clicked column; clicking it again reverses the order.
        /// </summary>
        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            Sorter.Order = e.Column == Sorter.SortingColumn && Sorter.Order != SortOrder.Descending ? SortOrder.Descending : SortOrder.Ascending;
            Sorter.SortingColumn = e.Column;
            ListViewItemSorter = Sorter;
            Sort();
            base.OnColumnClick(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            using (Brush brush = new SolidBrush(ColumnHeaderColor.IsEmpty ? SystemColors.Control : ColumnHeaderColor))
                e.Graphics.FillRectangle(brush, e.Bounds);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            TextRenderer.DrawText(e.Graphics, e.Header.Text, Font, e.Bounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = View != View.Details;
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            Color back = e.Item.Selected ? SystemColors.Highlight : e.ItemIndex % 2 == 0 ? OddRowColor : EvenRowColor;
            using (Brush brush = new SolidBrush(back.IsEmpty ? BackColor : back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, e.SubItem.Text, Font, e.Bounds, e.Item.Selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }
}
