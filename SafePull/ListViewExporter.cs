/*
 * Exports a SmartListView's columns and rows either as delimited text or as an XML spreadsheet.
 * Each format has a public overload that asks for a file through a save dialog and reports the
 * outcome with the given icon, and a second public overload that writes straight to a path and
 * returns false on failure. The text path goes through a private instance holding the list and
 * path, builds the whole file in memory, then writes it once. The XML path streams fragments from
 * Exporter in a fixed order. Write failures are not thrown but recorded through MessageHandler.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using ErrorHandler;
using CustomMessaging;
using XML;
using ProductRegistration;
using SmartControls;

namespace SafePull
{
    public class ListViewExporter
    {
        /// <summary>
        /// Set once by the constructor and read by the private ExportAsText; instances are only
        /// created inside the path overload.
        /// </summary>
        SmartListView _toExport;
        string _filepath;

        private ListViewExporter(SmartListView toExport, string path)
        {
            _toExport = toExport;
            _filepath = path;
        }

        public static void ExportAsText(SmartListView LV, string delimeter, Icon icon)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Export Listview";
                sfd.Filter = "Text File (.txt)|*.txt";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    if(ExportAsText(LV, delimeter, sfd.FileName))
                    {
                        DialogResult r = CustomMessager.ShowMessage(
                           MessageCategory.YesNo, 
                           "Export Successful", 
                           "The export was successful; do you want to view the file?",
                           icon);

                        if (r == DialogResult.Yes)
                        {
                            // Launches the saved file with the system's handler for its type;
                            // unlike the XML path, any exception here is not caught and reaches
                            // the caller.
                            System.Diagnostics.Process.Start(sfd.FileName);
                        }
                    }

                    else
                    {
                        // Only reached when the path overload returned false, after the cause was
                        // already appended through MessageHandler.
                        new ErrorDialog("Export Failed", icon);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the list as text to the path; false when the write fails.
        /// </summary>
        public static bool ExportAsText(SmartListView LV, string delimeter, string path)
        {
            return new ListViewExporter(LV, path).ExportAsText(delimeter);
        }

        private bool ExportAsText(string delimeter)
        {
            // The header is four lines: the product version, two fixed notice lines, and a blank
            // line before the column row.
            string toWrite = "SafePull, Version " + Licensing.ProductVersion.ToString();
                   toWrite += Environment.NewLine + "Copyright 2020, Raldevex Solutions";
                   toWrite += Environment.NewLine + "All Rights Reserved";
                   toWrite += Environment.NewLine + Environment.NewLine;

            bool success = true;
            bool first = true;

            // first suppresses the delimiter before the first value, so columns A and B with
            // delimiter "," give A,B with no leading or trailing delimiter.
            foreach (ColumnHeader column in _toExport.Columns)
            {
                if (first)
                {
                    first = false;
                }

                else
                {
                    toWrite += delimeter;
                }

                toWrite += column.Text;
            }

            toWrite += Environment.NewLine;

            foreach (ListViewItem lvi in _toExport.Items)
            {
                // Reset for every row. SubItems holds the item's own text as its first entry, so
                // an item x with subitem y gives x,y; a row with fewer subitems than columns
                // simply ends early.
                first = true;

                foreach (ListViewItem.ListViewSubItem lvsi in lvi.SubItems)
                {
                    if (first)
                    {
                        first = false;
                    }

                    else
                    {
                        toWrite += delimeter;
                    }

                    toWrite += lvsi.Text;
                }

                toWrite += Environment.NewLine;
            }

            // Any write failure is caught; the stack trace is logged and false is returned instead
            // of throwing.
            try
            {
                File.WriteAllText(_filepath, toWrite);
            }

            catch (Exception e)
            {
                MessageHandler.AppendToErrorMessage(e.StackTrace);
                success = false;
            }

            return success;
        }

        public static void ExportAsXML(SmartListView LV, Icon icon)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "Export to XML Spreadsheet";
                sfd.Filter = "XML Spreadsheet (*.xml)|*.xml";

                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // success decides which of the two following branches runs, and exactly one of
                    // them does.
                    bool success = ExportAsXML(LV, sfd.FileName);

                    if (!success)
                    {
                        new ErrorDialog("Export Error", icon);
                    }

                    if (success)
                    {
                        DialogResult r = CustomMessager.ShowMessage
                        (
                            MessageCategory.Success,
                            "Success",
                            "Export successful. Do you wish to view the file?", 
                            icon
                         );

                        if (r == DialogResult.Yes)
                        {
                            // Exceptions from launching the file are swallowed, so the export
                            // stays reported as successful.
                            try
                            {
                                System.Diagnostics.Process.Start(sfd.FileName);
                            }

                            catch (Exception) { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the list as an XML spreadsheet to the path; false when the write fails.
        /// </summary>
        public static bool ExportAsXML(SmartListView LV, string path)
        {
            try
            {
                // false overwrites any existing file. The writes keep this order, opening
                // workbook, worksheet and column definitions before the rows and closing worksheet
                // then workbook; a failure partway leaves a partial file.
                using (StreamWriter sw = new StreamWriter(path, false))
                {
                    sw.WriteLine(Exporter.GenerateWorkbook());
                    sw.WriteLine(Exporter.GenerateWorksheet("Data Export"));
                    sw.WriteLine(Exporter.GenerateColumns(LV.Columns.Count));

                    sw.WriteLine(Exporter.ListViewToXML(LV));

                    sw.WriteLine(Exporter.TerminateWorksheet());
                    sw.WriteLine(Exporter.TerminateWorkbook());

                    sw.Close();
                }
            }

            catch (Exception e)
            {
                // Only the exception message is logged here, where the text export logs the stack
                // trace.
                MessageHandler.AppendToErrorMessage(e.Message);
                return false;
            }

            return true;
        }
    }
}
