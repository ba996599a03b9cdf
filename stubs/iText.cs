// Stand-in for iText 7's layout API (no registry here serves it): paragraphs and tables are
// gathered, then laid out on pages and written as a PDF through PdfSharpCore.
using System.Collections.Generic;
using System.IO;
using PdfSharpCore.Drawing;
using iText.Layout.Element;

namespace iText.Kernel.Pdf
{
    /// <summary>
    /// Creates the file at once; the document is written into it when the Document closes.
    /// </summary>
    public class PdfWriter
    {
        internal FileStream Stream { get; }

        public PdfWriter(string path)
        {
            Stream = new FileStream(path, FileMode.Create, FileAccess.Write);
        }
    }

    public class PdfDocument
    {
        internal PdfWriter Writer { get; }

        public PdfDocument(PdfWriter writer)
        {
            Writer = writer;
        }
    }
}

namespace iText.Layout.Element
{
    public interface IBlockElement
    {
        void Draw(PageLayout layout);
    }

    public class Paragraph : IBlockElement
    {
        internal string Text { get; }

        public Paragraph(string text)
        {
            Text = text;
        }

        public void Draw(PageLayout layout)
        {
            foreach (string line in layout.Wrap(Text, layout.Width))
            {
                layout.Reserve(layout.LineHeight);
                layout.DrawText(line, layout.Left, layout.Top);
                layout.Top += layout.LineHeight;
            }
        }
    }

    /// <summary>
    /// Cells fill the columns left to right, then the next row.
    /// </summary>
    public class Table : IBlockElement
    {
        private const double Padding = 3;
        private int _columns;
        private List<string> _cells = new List<string>();

        /// <summary>
        /// largeTable is ignored in this stub, unlike iText, where it lets a large table be flushed
        /// in parts as it is built.
        /// </summary>
        public Table(int columns, bool largeTable)
        {
            _columns = columns;
        }

        public void AddCell(Paragraph paragraph)
        {
            _cells.Add(paragraph.Text);
        }

        public void AddCell(string text)
        {
            _cells.Add(text);
        }

        public void Draw(PageLayout layout)
        {
            double width = layout.Width / _columns;
            for (int row = 0; row < _cells.Count; row += _columns)
            {
                List<List<string>> lines = new List<List<string>>();
                int height = 1;
                for (int column = 0; column < _columns && row + column < _cells.Count; column++)
                {
                    lines.Add(layout.Wrap(_cells[row + column], width - 2 * Padding));
                    height = System.Math.Max(height, lines[column].Count);
                }

                double rowHeight = height * layout.LineHeight + 2 * Padding;
                layout.Reserve(rowHeight);
                for (int column = 0; column < _columns; column++)
                {
                    double x = layout.Left + column * width;
                    layout.Graphics.DrawRectangle(XPens.Black, x, layout.Top, width, rowHeight);
                    for (int i = 0; column < lines.Count && i < lines[column].Count; i++)
                        layout.DrawText(lines[column][i], x + Padding, layout.Top + Padding + i * layout.LineHeight);
                }
                layout.Top += rowHeight;
            }
        }
    }

    /// <summary>
    /// The page being filled: its graphics, the text area and how far down it is filled.
    /// </summary>
    public class PageLayout : System.IDisposable
    {
        /// <summary>
        /// Every page edge gets 50 points here, unlike iText's Document, whose default margins are
        /// 36 points.
        /// </summary>
        private const double Margin = 50;
        private PdfSharpCore.Pdf.PdfDocument _pdf;
        /// <summary>
        /// Text uses DejaVu Sans at 10 points here, unlike iText, whose default font is Helvetica
        /// at 12.
        /// </summary>
        private XFont _font = new XFont("DejaVu Sans", 10);

        public XGraphics Graphics { get; private set; }
        public double Left { get { return Margin; } }
        public double Top { get; set; }
        public double Width { get; private set; }
        public double LineHeight { get { return _font.GetHeight(); } }

        public PageLayout(PdfSharpCore.Pdf.PdfDocument pdf)
        {
            _pdf = pdf;
            NewPage();
        }

        private void NewPage()
        {
            Graphics?.Dispose();
            PdfSharpCore.Pdf.PdfPage page = _pdf.AddPage();
            Graphics = XGraphics.FromPdfPage(page);
            Width = page.Width.Point - 2 * Margin;
            Top = Margin;
        }

        /// <summary>
        /// Starts a new page when the height does not fit below what is already there.
        /// </summary>
        public void Reserve(double height)
        {
            if (Top + height > _pdf.Pages[_pdf.PageCount - 1].Height.Point - Margin && Top > Margin)
                NewPage();
        }

        public void DrawText(string text, double x, double y)
        {
            Graphics.DrawString(text, _font, XBrushes.Black, new XRect(x, y, Width, LineHeight), XStringFormats.TopLeft);
        }

        /// <summary>
        /// Splits the text into lines no wider than the width, breaking at spaces where it can.
        /// </summary>
        public List<string> Wrap(string text, double width)
        {
            List<string> lines = new List<string>();
            foreach (string paragraph in text.Replace("\r\n", "\n").Split('\n'))
            {
                string line = "";
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = line == "" ? word : line + " " + word;
                    if (Graphics.MeasureString(candidate, _font).Width <= width)
                    {
                        line = candidate;
                        continue;
                    }
                    if (line != "")
                        lines.Add(line);
                    line = word;
                    while (line.Length > 1 && Graphics.MeasureString(line, _font).Width > width)
                    {
                        int fits = line.Length - 1;
                        while (fits > 1 && Graphics.MeasureString(line.Substring(0, fits), _font).Width > width)
                            fits--;
                        lines.Add(line.Substring(0, fits));
                        line = line.Substring(fits);
                    }
                }
                lines.Add(line);
            }
            return lines;
        }

        public void Dispose()
        {
            Graphics.Dispose();
        }
    }
}

namespace iText.Layout
{
    public class Document
    {
        private iText.Kernel.Pdf.PdfDocument _document;
        private List<IBlockElement> _elements = new List<IBlockElement>();

        public Document(iText.Kernel.Pdf.PdfDocument document)
        {
            _document = document;
        }

        public void Add(IBlockElement element)
        {
            _elements.Add(element);
        }

        /// <summary>
        /// Lays the elements out on pages and writes the PDF into the writer's file.
        /// </summary>
        public void Close()
        {
            using (PdfSharpCore.Pdf.PdfDocument pdf = new PdfSharpCore.Pdf.PdfDocument())
            {
                using (PageLayout layout = new PageLayout(pdf))
                {
                    foreach (IBlockElement element in _elements)
                        element.Draw(layout);
                }
                pdf.Save(_document.Writer.Stream);
            }
            _document.Writer.Stream.Dispose();
        }
    }
}
