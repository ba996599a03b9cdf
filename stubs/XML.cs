// Stand-in for the maker's XML library (not available here): writes Excel 2003 XML Spreadsheet
// text.
using System.Security;
using System.Text;
using System.Windows.Forms;
using SmartControls;

namespace XML
{
    /// <summary>
    /// The style ids that GenerateWorkbook defines.
    /// </summary>
    public static class StyleManager
    {
        public static string Default = "Default";
        public static string Bold = "Bold";
    }

    public static class Exporter
    {
        public static float DefaultColumnWidth = 120;

        /// <summary>
        /// The style of the cells written next.
        /// </summary>
        public static string StyleID = StyleManager.Default;

        public static string GenerateWorkbook()
        {
            return "<?xml version=\"1.0\"?>\r\n" +
                   "<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n" +
                   "<Styles><Style ss:ID=\"" + StyleManager.Default + "\" ss:Name=\"Normal\"/>" +
                   "<Style ss:ID=\"" + StyleManager.Bold + "\"><Font ss:Bold=\"1\"/></Style></Styles>\r\n";
        }

        public static string GenerateWorksheet(string name)
        {
            return "<Worksheet ss:Name=\"" + SecurityElement.Escape(name) + "\">\r\n<Table>\r\n";
        }

        public static string GenerateColumns(float[] widths)
        {
            StringBuilder columns = new StringBuilder();
            foreach (float width in widths)
                columns.Append("<Column ss:Width=\"" + width.ToString(System.Globalization.CultureInfo.InvariantCulture) + "\"/>\r\n");
            return columns.ToString();
        }

        public static string GenerateColumns(int count)
        {
            float[] widths = new float[count];
            for (int i = 0; i < count; i++)
                widths[i] = DefaultColumnWidth;
            return GenerateColumns(widths);
        }

        /// <summary>
        /// One row holding one cell per value.
        /// </summary>
        private static string WriteRow(params string[] values)
        {
            StringBuilder row = new StringBuilder("<Row>");
            foreach (string value in values)
                row.Append("<Cell ss:StyleID=\"" + StyleID + "\"><Data ss:Type=\"String\">" + SecurityElement.Escape(value) + "</Data></Cell>");
            return row.Append("</Row>\r\n").ToString();
        }

        public static string WriteSingleLine(string text)
        {
            return WriteRow(text);
        }

        public static string PrintXMLAttribute(string name, string value)
        {
            return WriteRow(name, value);
        }

        /// <summary>
        /// A row of column headers, then a row per item.
        /// </summary>
        public static string ListViewToXML(SmartListView listView)
        {
            StringBuilder rows = new StringBuilder();
            string[] headers = new string[listView.Columns.Count];
            for (int i = 0; i < headers.Length; i++)
                headers[i] = listView.Columns[i].Text;
            rows.Append(WriteRow(headers));

            foreach (ListViewItem item in listView.Items)
            {
                string[] values = new string[item.SubItems.Count];
                for (int i = 0; i < values.Length; i++)
                    values[i] = item.SubItems[i].Text;
                rows.Append(WriteRow(values));
            }
            return rows.ToString();
        }

        public static string TerminateWorksheet()
        {
            return "</Table>\r\n</Worksheet>\r\n";
        }

        public static string TerminateWorkbook()
        {
            return "</Workbook>\r\n";
        }
    }
}
