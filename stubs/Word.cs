/*
 * Stand-in for Microsoft Word (Microsoft.Office.Interop.Word): Word, its interop assembly and COM
 * cannot be had here. It holds only the members that new_word calls. The document is kept as its
 * paragraphs and tables in order, and SaveAs writes it as a real .docx through DocumentFormat.OpenXml.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1, wdAlignParagraphRight = 2 }
    public enum WdColor { wdColorBrightGreen = 65280, wdColorGray10 = 15132390, wdColorGray25 = 12632256 }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalTop = 0, wdCellAlignVerticalCenter = 1 }
    public enum WdCollapseDirection { wdCollapseEnd = 0, wdCollapseStart = 1 }

    public class Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();
        /// <summary>
        /// This does nothing, whereas Word's Quit closes the application; Visible is only stored,
        /// as no Word window exists here.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Documents
    {
        /// <summary>
        /// All four arguments are ignored; Word builds the new document from Template when one is
        /// named.
        /// </summary>
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return new Document();
        }
    }

    public class Document
    {
        /// <summary>The document in order: each item a Paragraph or a Table.</summary>
        internal readonly List<object> blocks = new List<object>();

        public Document()
        {
            Paragraphs = new Paragraphs(this);
            Tables = new Tables(this);
            Content = new Range(this, null);
        }

        public Range Content { get; }
        public Paragraphs Paragraphs { get; }
        public Tables Tables { get; }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // Only FileName is used: FileFormat and the rest are ignored, a .docx is always
            // written, and "heading 1" is the only style defined in it.
            using (WordprocessingDocument file = WordprocessingDocument.Create(FileName.ToString(), DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = file.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles(new W.Style(
                    new W.StyleName { Val = "heading 1" },
                    new W.StyleRunProperties(new W.Bold(), new W.FontSize { Val = "32" }))
                { Type = W.StyleValues.Paragraph, StyleId = "Heading1" });
                W.Body body = new W.Body();
                foreach (object block in blocks)
                {
                    Table table = block as Table;
                    if (table == null) body.Append(((Paragraph)block).Range.ToXml());
                    else body.Append(table.ToXml());
                }
                main.Document = new W.Document(body);
            }
        }

        /// <summary>
        /// The body is empty, unlike Word's Close, which closes the document and may save it.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class Paragraphs
    {
        readonly Document doc;
        internal Paragraphs(Document doc) { this.doc = doc; }

        /// <summary>
        /// The Range argument is ignored and the paragraph always goes at the end; Word puts it
        /// before that range when one is given.
        /// </summary>
        public Paragraph Add(ref object Range)
        {
            Paragraph paragraph = new Paragraph(doc);
            doc.blocks.Add(paragraph);
            return paragraph;
        }
    }

    public class Paragraph
    {
        internal Paragraph(Document doc) { Range = new Range(doc, this); }
        public Range Range { get; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Font
    {
        public int Bold { get; set; }
        public string Name { get; set; }
        public float Size { get; set; }
    }

    /// <summary>The text of a paragraph or a table cell, with its style, alignment and font.</summary>
    public class Range
    {
        readonly Document doc;
        /// <summary>The Paragraph or Table that this range stands for in the document.</summary>
        internal object block;
        string style;

        internal Range(Document doc, object block)
        {
            this.doc = doc;
            this.block = block;
        }

        public string Text { get; set; } = "";
        public Paragraphs Paragraphs { get { return doc.Paragraphs; } }
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public Font Font { get; } = new Font();

        public void set_Style(ref object Style) { style = Style.ToString().Replace(" ", ""); }

        /// <summary>
        /// Only a range that stands for a block in the document list gets a new empty paragraph
        /// after it, and the range keeps standing for its old block; Word's InsertParagraphAfter
        /// extends the range over the new paragraph.
        /// </summary>
        public void InsertParagraphAfter()
        {
            int at = doc.blocks.IndexOf(block);
            if (at >= 0) doc.blocks.Insert(at + 1, new Paragraph(doc));
        }

        /// <summary>
        /// The body is empty, so the range is not collapsed as it is in Word.
        /// </summary>
        public void Collapse(object Direction) { }

        internal W.Paragraph ToXml()
        {
            W.JustificationValues[] justify = { W.JustificationValues.Left, W.JustificationValues.Center, W.JustificationValues.Right };
            W.ParagraphProperties format = new W.ParagraphProperties(new W.Justification { Val = justify[(int)ParagraphFormat.Alignment] });
            if (style != null) format.PrependChild(new W.ParagraphStyleId { Val = style });
            W.RunProperties font = new W.RunProperties();
            if (Font.Bold != 0) font.Append(new W.Bold());
            if (Font.Name != null) font.Append(new W.RunFonts { Ascii = Font.Name, HighAnsi = Font.Name, ComplexScript = Font.Name });
            if (Font.Size != 0) font.Append(new W.FontSize { Val = ((int)(Font.Size * 2)).ToString() });
            return new W.Paragraph(format, new W.Run(font, new W.Text(Text)));
        }
    }

    public class Tables
    {
        readonly Document doc;
        internal Tables(Document doc) { this.doc = doc; }

        /// <summary>The table takes the place of the paragraph that the range stands for.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Table table = new Table(doc, NumRows, NumColumns);
            int at = doc.blocks.IndexOf(Range.block);
            if (at >= 0) doc.blocks[at] = table;
            else doc.blocks.Add(table);
            Range.block = table;
            return table;
        }
    }

    public class Borders
    {
        public int Enable { get; set; }
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; } = (WdColor)(-16777216);
    }

    public class Cell
    {
        internal Cell(Document doc) { Range = new Range(doc, null); }
        public Range Range { get; }
        public Shading Shading { get; } = new Shading();
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class Table
    {
        readonly Cell[,] cells;

        internal Table(Document doc, int rows, int columns)
        {
            cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    cells[r, c] = new Cell(doc);
        }

        public Borders Borders { get; } = new Borders();

        public Cell Cell(int Row, int Column) { return cells[Row - 1, Column - 1]; }

        internal W.Table ToXml()
        {
            W.TableProperties properties = new W.TableProperties();
            if (Borders.Enable != 0)
                properties.Append(new W.TableBorders(
                    new W.TopBorder { Val = W.BorderValues.Single, Size = 4 },
                    new W.LeftBorder { Val = W.BorderValues.Single, Size = 4 },
                    new W.BottomBorder { Val = W.BorderValues.Single, Size = 4 },
                    new W.RightBorder { Val = W.BorderValues.Single, Size = 4 },
                    new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4 },
                    new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4 }));
            W.Table table = new W.Table(properties);
            for (int r = 0; r < cells.GetLength(0); r++)
            {
                W.TableRow row = new W.TableRow();
                for (int c = 0; c < cells.GetLength(1); c++)
                {
                    Cell cell = cells[r, c];
                    W.TableCellProperties format = new W.TableCellProperties();
                    int color = (int)cell.Shading.BackgroundPatternColor;
                    if (color >= 0)
                        format.Append(new W.Shading { Val = W.ShadingPatternValues.Clear, Fill = string.Format("{0:X2}{1:X2}{2:X2}", color & 255, (color >> 8) & 255, (color >> 16) & 255) });
                    if (cell.VerticalAlignment == WdCellVerticalAlignment.wdCellAlignVerticalCenter)
                        format.Append(new W.TableCellVerticalAlignment { Val = W.TableVerticalAlignmentValues.Center });
                    row.Append(new W.TableCell(format, cell.Range.ToXml()));
                }
                table.Append(row);
            }
            return table;
        }
    }
}
