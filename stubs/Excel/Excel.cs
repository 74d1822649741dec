// STAND-IN: this file stands in for the Microsoft Excel interop assembly
// (Microsoft.Office.Interop.Excel), which is not served here. It is not Excel and starts no
// Excel: it holds only the types and members that 003's MultipleXlsxToSingleXlsx and 008's
// WPF_EXCEL call, as plain classes, and hands the real reading and writing of .xlsx files on
// to the NuGet package ClosedXML. Opening a workbook reads the file, cells read and write real
// values, SaveAs writes a real .xlsx, and the last cell is found from the cells in use.
// What differs from Excel, because there is no Excel and no user to ask here:
// - Visible only remembers the value (there is no window);
// - Close() of a book with unsaved changes, and Quit(), discard the changes instead of asking;
// - Copy/PasteSpecial use a clipboard held by the Application object, not the system clipboard;
// - an error cell's Value is its error text (e.g. "#DIV/0!");
// - Worksheet.Range[a, b] is reached through the small helper type WorksheetRangeProperty,
//   since C# classes cannot declare a named indexer.
// Optional COM arguments may be left out or passed as Type.Missing (or null); any other value
// for an argument this stand-in does not act on is refused with NotSupportedException rather
// than ignored.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>Kinds of cells for Range.SpecialCells. Only the one callers use.</summary>
    public enum XlCellType
    {
        /// <summary>The last cell in use: the last row in use crossed with the last column in use.</summary>
        xlCellTypeLastCell,
    }

    /// <summary>Access mode for Workbook.SaveAs. Only the one callers use.</summary>
    public enum XlSaveAsAccessMode
    {
        xlNoChange,
    }

    /// <summary>What Range.PasteSpecial pastes. Only the one callers use.</summary>
    public enum XlPasteType
    {
        /// <summary>Values, formulas and formats.</summary>
        xlPasteAll,
    }

    /// <summary>Arithmetic applied by Range.PasteSpecial. Only the one callers use.</summary>
    public enum XlPasteSpecialOperation
    {
        xlPasteSpecialOperationNone,
    }

    internal static class Args
    {
        /// <summary>An optional COM argument counts as not given when it is Type.Missing or null.</summary>
        internal static bool Given(object arg) => arg != null && !(arg is Missing);

        internal static void RequireMissing(string member, params (string name, object value)[] args)
        {
            foreach (var (name, value) in args)
            {
                if (Given(value))
                {
                    throw new NotSupportedException(member + ": the argument " + name + " is not supported by this stand-in; pass Type.Missing.");
                }
            }
        }

        internal static int ToIndex(object index, string what)
        {
            if (!Given(index))
            {
                throw new ArgumentException(what + " is required.");
            }
            return Convert.ToInt32(index, CultureInfo.InvariantCulture);
        }

        /// <summary>Excel takes either separator in a path; on Linux only '/' separates.</summary>
        internal static string LocalPath(string path)
        {
            if (Path.DirectorySeparatorChar != '\\')
            {
                path = path.Replace('\\', Path.DirectorySeparatorChar);
            }
            return Path.GetFullPath(path);
        }
    }

    /// <summary>
    /// The application object. `new Application()` starts nothing: it holds the open workbooks.
    /// </summary>
    public class Application
    {
        private int newBookNumber;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        /// <summary>Remembered only; there is no window to show.</summary>
        public bool Visible { get; set; }

        public Workbooks Workbooks { get; }

        /// <summary>The worksheets of the active workbook (the one last added, opened or activated).</summary>
        public Sheets Worksheets
        {
            get
            {
                if (ActiveWorkbook == null)
                {
                    throw new InvalidOperationException("No workbook is open.");
                }
                return ActiveWorkbook.Worksheets;
            }
        }

        /// <summary>Closes every open workbook, discarding unsaved changes.</summary>
        public void Quit()
        {
            while (Workbooks.Count != 0)
            {
                Workbooks[1].Close(false);
            }
            Clipboard = null;
        }

        internal Workbook ActiveWorkbook { get; set; }

        /// <summary>The range last copied with Range.Copy() (no destination).</summary>
        internal Range Clipboard { get; set; }

        internal string NextBookName()
        {
            newBookNumber++;
            return "Book" + newBookNumber.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The open workbooks of an Application, counted from 1.</summary>
    public class Workbooks
    {
        private readonly Application app;
        internal readonly List<Workbook> List = new List<Workbook>();

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        public int Count => List.Count;

        /// <summary>The workbook at a 1-based position, or the one with the given name.</summary>
        public Workbook this[object Index]
        {
            get
            {
                if (Index is string name)
                {
                    foreach (Workbook book in List)
                    {
                        if (string.Equals(book.Name, name, StringComparison.OrdinalIgnoreCase))
                        {
                            return book;
                        }
                    }
                    throw new ArgumentException("No open workbook is named " + name + ".");
                }
                int i = Args.ToIndex(Index, "Index");
                if (i < 1 || i > List.Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(Index), i, "Workbooks are counted from 1 to " + List.Count + ".");
                }
                return List[i - 1];
            }
        }

        /// <summary>
        /// A new workbook with one empty sheet, or, with a Template path, a new unsaved workbook
        /// holding a copy of that file.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            XLWorkbook xl;
            if (Args.Given(Template))
            {
                xl = new XLWorkbook(Args.LocalPath(Convert.ToString(Template, CultureInfo.InvariantCulture)));
            }
            else
            {
                xl = new XLWorkbook();
                xl.AddWorksheet("Sheet1");
            }
            return Register(new Workbook(app, xl, null, app.NextBookName()));
        }

        /// <summary>Reads the workbook file at Filename.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Args.RequireMissing("Workbooks.Open",
                (nameof(UpdateLinks), UpdateLinks), (nameof(ReadOnly), ReadOnly), (nameof(Format), Format),
                (nameof(Password), Password), (nameof(WriteResPassword), WriteResPassword),
                (nameof(IgnoreReadOnlyRecommended), IgnoreReadOnlyRecommended), (nameof(Origin), Origin),
                (nameof(Delimiter), Delimiter), (nameof(Editable), Editable), (nameof(Notify), Notify),
                (nameof(Converter), Converter), (nameof(AddToMru), AddToMru), (nameof(Local), Local),
                (nameof(CorruptLoad), CorruptLoad));
            string full = Args.LocalPath(Filename);
            var xl = new XLWorkbook(full);
            return Register(new Workbook(app, xl, full, null));
        }

        private Workbook Register(Workbook book)
        {
            List.Add(book);
            app.ActiveWorkbook = book;
            return book;
        }
    }

    /// <summary>One workbook, held in memory by ClosedXML.</summary>
    public class Workbook
    {
        private readonly Application app;
        private readonly string newName;
        private string fullName;

        internal Workbook(Application app, XLWorkbook xl, string fullName, string newName)
        {
            this.app = app;
            Xl = xl;
            this.fullName = fullName;
            this.newName = newName;
            Saved = true;
            Worksheets = new Sheets(this);
        }

        internal XLWorkbook Xl { get; private set; }

        internal Application App => app;

        /// <summary>The file name, or "BookN" for a workbook never saved.</summary>
        public string Name => fullName == null ? newName : System.IO.Path.GetFileName(fullName);

        /// <summary>The folder the file is in, without a trailing separator; "" for a workbook never saved.</summary>
        public string Path => fullName == null ? "" : System.IO.Path.GetDirectoryName(fullName);

        /// <summary>False once a cell has been written since the last save.</summary>
        public bool Saved { get; set; }

        public Sheets Worksheets { get; }

        public void Activate()
        {
            CheckOpen();
            app.ActiveWorkbook = this;
        }

        /// <summary>Writes the workbook back to its file.</summary>
        public void Save()
        {
            CheckOpen();
            if (fullName == null)
            {
                throw new InvalidOperationException(newName + " has never been saved; use SaveAs.");
            }
            Xl.SaveAs(fullName);
            Saved = true;
        }

        /// <summary>Writes the workbook as a .xlsx file at Filename, which becomes its file.</summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null,
            XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            CheckOpen();
            Args.RequireMissing("Workbook.SaveAs",
                (nameof(FileFormat), FileFormat), (nameof(Password), Password), (nameof(WriteResPassword), WriteResPassword),
                (nameof(ReadOnlyRecommended), ReadOnlyRecommended), (nameof(CreateBackup), CreateBackup),
                (nameof(ConflictResolution), ConflictResolution), (nameof(AddToMru), AddToMru),
                (nameof(TextCodepage), TextCodepage), (nameof(TextVisualLayout), TextVisualLayout), (nameof(Local), Local));
            if (!Args.Given(Filename))
            {
                throw new ArgumentException("Filename is required.", nameof(Filename));
            }
            string full = Args.LocalPath(Convert.ToString(Filename, CultureInfo.InvariantCulture));
            Xl.SaveAs(full);
            fullName = full;
            Saved = true;
        }

        /// <summary>
        /// Closes the workbook. SaveChanges true saves it first (to Filename when given);
        /// false or left out discards unsaved changes (there is no user to ask).
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            CheckOpen();
            Args.RequireMissing("Workbook.Close", (nameof(RouteWorkbook), RouteWorkbook));
            if (Args.Given(SaveChanges) && Convert.ToBoolean(SaveChanges, CultureInfo.InvariantCulture))
            {
                if (Args.Given(Filename))
                {
                    SaveAs(Filename);
                }
                else
                {
                    Save();
                }
            }
            app.Workbooks.List.Remove(this);
            if (app.ActiveWorkbook == this)
            {
                app.ActiveWorkbook = app.Workbooks.Count == 0 ? null : app.Workbooks.List[app.Workbooks.Count - 1];
            }
            if (app.Clipboard != null && app.Clipboard.Sheet.Book == this)
            {
                app.Clipboard = null;
            }
            Xl.Dispose();
            Xl = null;
        }

        internal void CheckOpen()
        {
            if (Xl == null)
            {
                throw new InvalidOperationException("The workbook has been closed.");
            }
        }
    }

    /// <summary>The worksheets of a workbook, counted from 1.</summary>
    public class Sheets
    {
        private readonly Workbook book;

        internal Sheets(Workbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get
            {
                book.CheckOpen();
                return book.Xl.Worksheets.Count;
            }
        }

        /// <summary>The worksheet at a 1-based position, or the one with the given name.</summary>
        public Worksheet this[object Index]
        {
            get
            {
                book.CheckOpen();
                if (Index is string name)
                {
                    if (!book.Xl.TryGetWorksheet(name, out IXLWorksheet named))
                    {
                        throw new ArgumentException("No worksheet is named " + name + ".");
                    }
                    return new Worksheet(book, named);
                }
                int i = Args.ToIndex(Index, "Index");
                if (i < 1 || i > book.Xl.Worksheets.Count)
                {
                    throw new ArgumentOutOfRangeException(nameof(Index), i, "Worksheets are counted from 1 to " + book.Xl.Worksheets.Count + ".");
                }
                return new Worksheet(book, book.Xl.Worksheet(i));
            }
        }
    }

    /// <summary>One worksheet.</summary>
    public class Worksheet
    {
        internal Worksheet(Workbook book, IXLWorksheet xl)
        {
            Book = book;
            Xl = xl;
        }

        internal Workbook Book { get; }

        internal IXLWorksheet Xl { get; }

        public string Name => Xl.Name;

        /// <summary>Every cell of the sheet; Cells[row, column] is one cell, counted from 1.</summary>
        public Microsoft.Office.Interop.Excel.Range Cells
        {
            get
            {
                Book.CheckOpen();
                return new Microsoft.Office.Interop.Excel.Range(this,
                    Xl.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));
            }
        }

        /// <summary>Range[Cell1, Cell2]: the block spanned by two cells or ranges.</summary>
        public WorksheetRangeProperty Range => new WorksheetRangeProperty(this);

        /// <summary>Makes this the active sheet of its workbook and its workbook the active one.</summary>
        public void Activate()
        {
            Book.Activate();
            Xl.SetTabActive();
        }
    }

    /// <summary>
    /// Stands in for Excel's indexed property Worksheet.Range[Cell1, Cell2], which a C# class
    /// can only offer as a property whose type has the indexer.
    /// </summary>
    public sealed class WorksheetRangeProperty
    {
        private readonly Worksheet sheet;

        internal WorksheetRangeProperty(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// The smallest block holding both Cell1 and Cell2; each is a Range of this sheet or an
        /// address text such as "A1" or "A1:C3".
        /// </summary>
        public Range this[object Cell1, object Cell2]
        {
            get
            {
                sheet.Book.CheckOpen();
                IXLRange a = Part(Cell1, nameof(Cell1));
                if (!Args.Given(Cell2))
                {
                    return new Range(sheet, a);
                }
                IXLRange b = Part(Cell2, nameof(Cell2));
                int top = Math.Min(a.RangeAddress.FirstAddress.RowNumber, b.RangeAddress.FirstAddress.RowNumber);
                int left = Math.Min(a.RangeAddress.FirstAddress.ColumnNumber, b.RangeAddress.FirstAddress.ColumnNumber);
                int bottom = Math.Max(a.RangeAddress.LastAddress.RowNumber, b.RangeAddress.LastAddress.RowNumber);
                int right = Math.Max(a.RangeAddress.LastAddress.ColumnNumber, b.RangeAddress.LastAddress.ColumnNumber);
                return new Range(sheet, sheet.Xl.Range(top, left, bottom, right));
            }
        }

        private IXLRange Part(object cell, string name)
        {
            if (cell is Range r)
            {
                if (r.Sheet.Xl != sheet.Xl)
                {
                    throw new ArgumentException(name + " is on another worksheet.", name);
                }
                return r.Xl;
            }
            if (cell is string address)
            {
                return sheet.Xl.Range(address);
            }
            throw new ArgumentException(name + " must be a Range or an address text.", name);
        }
    }

    /// <summary>A block of cells on one worksheet.</summary>
    public class Range
    {
        private enum Counting { Cells, Rows, Columns }

        private readonly Counting counting;

        internal Range(Worksheet sheet, IXLRange xl)
            : this(sheet, xl, Counting.Cells)
        {
        }

        private Range(Worksheet sheet, IXLRange xl, Counting counting)
        {
            Sheet = sheet;
            Xl = xl;
            this.counting = counting;
        }

        internal Worksheet Sheet { get; }

        internal IXLRange Xl { get; }

        private int RowCount => Xl.RangeAddress.LastAddress.RowNumber - Row + 1;

        private int ColumnCount => Xl.RangeAddress.LastAddress.ColumnNumber - Column + 1;

        /// <summary>The number of the first row.</summary>
        public int Row => Xl.RangeAddress.FirstAddress.RowNumber;

        /// <summary>The number of the first column.</summary>
        public int Column => Xl.RangeAddress.FirstAddress.ColumnNumber;

        /// <summary>
        /// The number of cells (of rows for Rows, of columns for Columns). A whole sheet has more
        /// cells than an int holds, so Cells.Count of a sheet throws OverflowException.
        /// </summary>
        public int Count
        {
            get
            {
                switch (counting)
                {
                    case Counting.Rows:
                        return RowCount;
                    case Counting.Columns:
                        return ColumnCount;
                    default:
                        return checked((int)((long)RowCount * ColumnCount));
                }
            }
        }

        /// <summary>The same block, counted by rows.</summary>
        public Range Rows => new Range(Sheet, Xl, Counting.Rows);

        /// <summary>The same block, counted by columns.</summary>
        public Range Columns => new Range(Sheet, Xl, Counting.Columns);

        /// <summary>One cell, by row and column counted from 1 at this block's first cell.</summary>
        public Range this[object RowIndex, object ColumnIndex]
        {
            get
            {
                Sheet.Book.CheckOpen();
                int row = Row + Args.ToIndex(RowIndex, "RowIndex") - 1;
                int column = Column + Args.ToIndex(ColumnIndex, "ColumnIndex") - 1;
                if (row < 1 || row > XLHelper.MaxRowNumber || column < 1 || column > XLHelper.MaxColumnNumber)
                {
                    throw new ArgumentOutOfRangeException(nameof(RowIndex), "The cell [" + row + ", " + column + "] lies outside the sheet.");
                }
                return new Range(Sheet, Sheet.Xl.Range(row, column, row, column));
            }
        }

        /// <summary>
        /// A single cell's value: null when empty, else string, double, bool, DateTime or TimeSpan
        /// (a formula cell gives its result; an error cell its error text). Setting writes the
        /// value into every cell of the block; null empties them.
        /// </summary>
        public object Value
        {
            get
            {
                Sheet.Book.CheckOpen();
                if (RowCount != 1 || ColumnCount != 1)
                {
                    throw new NotSupportedException("This stand-in reads Value of a single cell only.");
                }
                return FromCell(Xl.FirstCell());
            }
            set
            {
                Sheet.Book.CheckOpen();
                XLCellValue v = XLCellValue.FromObject(value, CultureInfo.InvariantCulture);
                for (int r = Row; r <= Xl.RangeAddress.LastAddress.RowNumber; r++)
                {
                    for (int c = Column; c <= Xl.RangeAddress.LastAddress.ColumnNumber; c++)
                    {
                        Sheet.Xl.Cell(r, c).Value = v;
                    }
                }
                Sheet.Book.Saved = false;
            }
        }

        private static object FromCell(IXLCell cell)
        {
            XLCellValue v;
            if (cell.HasFormula)
            {
                try
                {
                    v = cell.Value;
                }
                catch (Exception)
                {
                    // ClosedXML could not work the formula out: take the result stored in the file.
                    v = cell.CachedValue;
                }
            }
            else
            {
                v = cell.Value;
            }
            switch (v.Type)
            {
                case XLDataType.Blank:
                    return null;
                case XLDataType.Boolean:
                    return v.GetBoolean();
                case XLDataType.Number:
                    return v.GetNumber();
                case XLDataType.Text:
                    return v.GetText();
                case XLDataType.DateTime:
                    return v.GetDateTime();
                case XLDataType.TimeSpan:
                    return v.GetTimeSpan();
                default:
                    return v.ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// xlCellTypeLastCell: the cell where the sheet's last row in use meets its last column in
        /// use (cells with content, formulas or comments); A1 on an empty sheet.
        /// </summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            Sheet.Book.CheckOpen();
            Args.RequireMissing("Range.SpecialCells", (nameof(Value), Value));
            if (Type != XlCellType.xlCellTypeLastCell)
            {
                throw new NotSupportedException("Range.SpecialCells: " + Type + " is not supported by this stand-in.");
            }
            IXLRow lastRow = Sheet.Xl.LastRowUsed(XLCellsUsedOptions.AllContents);
            IXLColumn lastColumn = Sheet.Xl.LastColumnUsed(XLCellsUsedOptions.AllContents);
            int row = lastRow == null ? 1 : lastRow.RowNumber();
            int column = lastColumn == null ? 1 : lastColumn.ColumnNumber();
            return new Range(Sheet, Sheet.Xl.Range(row, column, row, column));
        }

        /// <summary>Makes this block's sheet the active one (there is no screen to show a selection on).</summary>
        public void Select()
        {
            Sheet.Activate();
        }

        /// <summary>
        /// With no Destination: keeps this block on the application's clipboard for PasteSpecial.
        /// With a Destination range: copies values, formulas and formats there at once.
        /// </summary>
        public void Copy(object Destination = null)
        {
            Sheet.Book.CheckOpen();
            if (Args.Given(Destination))
            {
                if (!(Destination is Range target))
                {
                    throw new ArgumentException("Destination must be a Range.", nameof(Destination));
                }
                target.PasteFrom(this);
                return;
            }
            Sheet.Book.App.Clipboard = this;
        }

        /// <summary>Pastes the block last copied (values, formulas and formats) from this block's first cell on.</summary>
        public void PasteSpecial(XlPasteType Paste = XlPasteType.xlPasteAll,
            XlPasteSpecialOperation Operation = XlPasteSpecialOperation.xlPasteSpecialOperationNone,
            object SkipBlanks = null, object Transpose = null)
        {
            Sheet.Book.CheckOpen();
            if (Args.Given(SkipBlanks) && Convert.ToBoolean(SkipBlanks, CultureInfo.InvariantCulture))
            {
                throw new NotSupportedException("Range.PasteSpecial: SkipBlanks is not supported by this stand-in.");
            }
            if (Args.Given(Transpose) && Convert.ToBoolean(Transpose, CultureInfo.InvariantCulture))
            {
                throw new NotSupportedException("Range.PasteSpecial: Transpose is not supported by this stand-in.");
            }
            Range source = Sheet.Book.App.Clipboard;
            if (source == null)
            {
                throw new InvalidOperationException("Nothing has been copied.");
            }
            PasteFrom(source);
        }

        private void PasteFrom(Range source)
        {
            source.Sheet.Book.CheckOpen();
            Xl.FirstCell().CopyFrom(source.Xl);
            Sheet.Book.Saved = false;
        }
    }
}
