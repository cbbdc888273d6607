/*
 * Stand-in for Microsoft Excel (Microsoft.Office.Interop.Excel): Excel, its interop assembly and
 * COM cannot be had here. It holds only the members that the program calls. The workbook itself
 * is kept, read and written as .xlsx by ClosedXML; Visible = true shows a plain window with the
 * active sheet's cells in place of Excel's own window.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType { xlWorksheet = -4167 }
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
    public enum XlSaveAsAccessMode { xlNoChange = 1 }

    public interface _Application
    {
        Workbooks Workbooks { get; }
        dynamic ActiveSheet { get; }
        bool DisplayAlerts { get; set; }
        bool Visible { get; set; }
        void Quit();
    }

    public class Application : _Application
    {
        internal Worksheet active;
        internal DataGridView window;

        public Application() { Workbooks = new Workbooks(this); }

        public Workbooks Workbooks { get; }
        public dynamic ActiveSheet { get { return active; } }
        /// <summary>
        /// This stub stores the value but never reads it, so it changes nothing; in Excel, false
        /// suppresses its prompts and alerts.
        /// </summary>
        public bool DisplayAlerts { get; set; } = true;

        public bool Visible
        {
            get { return window != null; }
            set
            {
                // Excel shows or hides its whole window; here true opens a read-only grid of the
                // active sheet only when a workbook is open, and false does nothing.
                if (!value || window != null || active == null) return;
                Form form = new Form { Text = "Excel", Width = 640, Height = 400 };
                window = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
                form.Controls.Add(window);
                form.FormClosed += (s, e) => window = null;
                form.Show();
                foreach (IXLCell cell in active.sheet.CellsUsed())
                    Show(cell);
            }
        }

        internal void Show(IXLCell cell)
        {
            if (window == null || cell.Worksheet != active.sheet) return;
            if (window.ColumnCount < cell.Address.ColumnNumber) window.ColumnCount = cell.Address.ColumnNumber;
            if (window.RowCount < cell.Address.RowNumber) window.RowCount = cell.Address.RowNumber;
            window[cell.Address.ColumnNumber - 1, cell.Address.RowNumber - 1].Value = cell.GetFormattedString();
        }

        public void Quit()
        {
            // This only closes that grid window, whereas Excel's Quit ends the application.
            if (window != null) window.FindForm().Close();
        }
    }

    public class Workbooks
    {
        readonly Application app;
        internal Workbooks(Application app) { this.app = app; }

        public Workbook Add(object Template = null)
        {
            XLWorkbook book = new XLWorkbook();
            book.AddWorksheet("Sheet1");
            return new Workbook(app, book);
        }

        /// <summary>Opens a workbook; a name without extension opens name.xlsx or name.xls, as Excel does.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string path = Filename;
            if (!File.Exists(path) && File.Exists(Filename + ".xlsx")) path = Filename + ".xlsx";
            else if (!File.Exists(path) && File.Exists(Filename + ".xls")) path = Filename + ".xls";
            return new Workbook(app, new XLWorkbook(path));
        }
    }

    public interface _Workbook
    {
        void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local);
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class Workbook : _Workbook
    {
        readonly XLWorkbook book;

        internal Workbook(Application app, XLWorkbook book)
        {
            this.book = book;
            app.active = new Worksheet(app, book.Worksheet(1));
        }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword,
            object ReadOnlyRecommended, object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution,
            object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // FileFormat and the other arguments are ignored: ClosedXML always writes the file,
            // adding .xlsx when the name has no extension, where Excel writes the format asked
            // for.
            string path = Filename.ToString();
            if (Path.GetExtension(path) == "") path += ".xlsx";
            book.SaveAs(path);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            // SaveChanges is ignored, so unsaved changes are dropped without a prompt; Excel saves
            // them when it is true.
            book.Dispose();
        }
    }

    public interface _Worksheet
    {
        Range Cells { get; }
    }

    public class Worksheet : _Worksheet
    {
        internal readonly Application app;
        internal readonly IXLWorksheet sheet;

        internal Worksheet(Application app, IXLWorksheet sheet)
        {
            this.app = app;
            this.sheet = sheet;
        }

        public Range Cells { get { return new Range(this, 1, 1); } }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            IXLAddress at = sheet.Cell(Cell1.ToString()).Address;
            return new Range(this, at.RowNumber, at.ColumnNumber);
        }
    }

    /// <summary>A cell, or the cells counted from it: Cells[row, column] starts at 1, 1 on this cell.</summary>
    public class Range
    {
        readonly Worksheet sheet;
        readonly IXLCell cell;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            cell = sheet.sheet.Cell(row, column);
        }

        public Range Cells { get { return this; } }

        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                return new Range(sheet, cell.Address.RowNumber + Convert.ToInt32(RowIndex) - 1,
                    cell.Address.ColumnNumber + Convert.ToInt32(ColumnIndex) - 1);
            }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        /// <summary>As Excel stores it: a text that reads as a number becomes a number.</summary>
        public dynamic Value2
        {
            get
            {
                if (cell.IsEmpty()) return null;
                if (cell.DataType == XLDataType.Number) return cell.GetDouble();
                if (cell.DataType == XLDataType.Boolean) return cell.GetBoolean();
                return cell.GetString();
            }
            // A bool is stored as the number 1 or 0, where Excel stores TRUE or FALSE.
            set
            {
                double number;
                if (value is string && double.TryParse((string)value, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                    cell.Value = number;
                else if (value is string)
                    cell.Value = (string)value;
                else if (value == null)
                    cell.Clear();
                else
                    cell.Value = Convert.ToDouble(value);
                sheet.app.Show(cell);
            }
        }

        public Interior Interior { get { return new Interior(cell); } }
    }

    public class Interior
    {
        readonly IXLCell cell;
        internal Interior(IXLCell cell) { this.cell = cell; }

        public object Color
        {
            set { cell.Style.Fill.BackgroundColor = XLColor.FromColor(System.Drawing.ColorTranslator.FromOle(Convert.ToInt32(value))); }
        }
    }
}
