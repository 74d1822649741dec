// STAND-IN: this file stands in for the Microsoft Excel interop assembly
// (Microsoft.Office.Interop.Excel), which is not served here. It starts no Excel: it holds only
// the members that 003's MultipleXlsxToSingleXlsx and 008's WPF_EXCEL call, and hands the
// reading and writing of .xlsx files on to ClosedXML. Close and Quit discard unsaved changes
// (there is no user to ask); Copy/PasteSpecial use a clipboard held by the Application.
// Optional COM arguments (Type.Missing) are taken and ignored.

using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType { xlCellTypeLastCell }

    public enum XlSaveAsAccessMode { xlNoChange }

    public enum XlPasteType { xlPasteAll }

    public enum XlPasteSpecialOperation { xlPasteSpecialOperationNone }

    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public bool Visible { get; set; }

        public Workbooks Workbooks { get; }

        /// <summary>The worksheets of the workbook last added, opened or activated.</summary>
        public Sheets Worksheets => ActiveWorkbook.Worksheets;

        public void Quit()
        {
            while (Workbooks.Count != 0)
            {
                Workbooks[1].Close();
            }
        }

        internal Workbook ActiveWorkbook { get; set; }

        internal Range Clipboard { get; set; }
    }

    /// <summary>The open workbooks, counted from 1.</summary>
    public class Workbooks
    {
        private readonly Application app;
        internal readonly List<Workbook> List = new List<Workbook>();

        internal Workbooks(Application app)
        {
            this.app = app;
        }

        public int Count => List.Count;

        public Workbook this[int Index] => List[Index - 1];

        public Workbook Add()
        {
            var xl = new XLWorkbook();
            xl.AddWorksheet("Sheet1");
            return Register(new Workbook(app, xl, null));
        }

        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null,
            object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null,
            object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
            object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string full = Workbook.LocalPath(Filename);
            return Register(new Workbook(app, new XLWorkbook(full), full));
        }

        private Workbook Register(Workbook book)
        {
            List.Add(book);
            app.ActiveWorkbook = book;
            return book;
        }
    }

    public class Workbook
    {
        private string fullName;

        internal Workbook(Application app, XLWorkbook xl, string fullName)
        {
            App = app;
            Xl = xl;
            this.fullName = fullName;
            Worksheets = new Sheets(this);
        }

        internal Application App { get; }

        internal XLWorkbook Xl { get; }

        public string Name => System.IO.Path.GetFileName(fullName);

        /// <summary>The folder the file is in, without a trailing separator.</summary>
        public string Path => System.IO.Path.GetDirectoryName(fullName);

        public bool Saved { get; set; }

        public Sheets Worksheets { get; }

        public void Activate()
        {
            App.ActiveWorkbook = this;
        }

        public void Save()
        {
            Xl.SaveAs(fullName);
        }

        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null,
            object TextVisualLayout = null, object Local = null)
        {
            fullName = LocalPath((string)Filename);
            Xl.SaveAs(fullName);
        }

        /// <summary>Closes the workbook; unsaved changes are discarded.</summary>
        public void Close()
        {
            App.Workbooks.List.Remove(this);
            Xl.Dispose();
        }

        /// <summary>Excel takes '\' as a separator; on Linux only '/' separates.</summary>
        internal static string LocalPath(string path)
        {
            return System.IO.Path.GetFullPath(path.Replace('\\', System.IO.Path.DirectorySeparatorChar));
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

        public int Count => book.Xl.Worksheets.Count;

        public Worksheet this[int Index] => new Worksheet(book, book.Xl.Worksheet(Index));
    }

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
        public Range Cells => new Range(this, Xl.Range(1, 1, XLHelper.MaxRowNumber, XLHelper.MaxColumnNumber));

        /// <summary>Range[Cell1, Cell2]; a C# class cannot declare a named indexer, so it sits on a helper.</summary>
        public WorksheetRange Range => new WorksheetRange(this);

        public void Activate()
        {
            Book.Activate();
            Xl.SetTabActive();
        }
    }

    public class WorksheetRange
    {
        private readonly Worksheet sheet;

        internal WorksheetRange(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>The block from Cell1's first cell to Cell2's last cell.</summary>
        public Range this[Range Cell1, Range Cell2] =>
            new Range(sheet, sheet.Xl.Range(Cell1.Xl.FirstCell().Address, Cell2.Xl.LastCell().Address));
    }

    public class Range
    {
        private bool byRows;
        private bool byColumns;

        internal Range(Worksheet sheet, IXLRange xl)
        {
            Sheet = sheet;
            Xl = xl;
        }

        internal Worksheet Sheet { get; }

        internal IXLRange Xl { get; }

        public int Row => Xl.RangeAddress.FirstAddress.RowNumber;

        public int Column => Xl.RangeAddress.FirstAddress.ColumnNumber;

        /// <summary>Cells (rows for Rows, columns for Columns); as in Excel, a whole sheet's Cells.Count overflows.</summary>
        public int Count => byRows ? Xl.RowCount() : byColumns ? Xl.ColumnCount() : checked(Xl.RowCount() * Xl.ColumnCount());

        public Range Rows => new Range(Sheet, Xl) { byRows = true };

        public Range Columns => new Range(Sheet, Xl) { byColumns = true };

        /// <summary>One cell, counted from 1 at this block's first cell.</summary>
        public Range this[int RowIndex, int ColumnIndex]
        {
            get
            {
                int row = Row + RowIndex - 1;
                int column = Column + ColumnIndex - 1;
                return new Range(Sheet, Sheet.Xl.Range(row, column, row, column));
            }
        }

        /// <summary>The first cell's value: null when empty, else double, string, bool or DateTime.</summary>
        public object Value
        {
            get
            {
                XLCellValue v = Xl.FirstCell().Value;
                switch (v.Type)
                {
                    case XLDataType.Blank:
                        return null;
                    case XLDataType.Number:
                        return v.GetNumber();
                    case XLDataType.Boolean:
                        return v.GetBoolean();
                    case XLDataType.DateTime:
                        return v.GetDateTime();
                    default:
                        return v.ToString();
                }
            }
            set
            {
                Xl.FirstCell().Value = XLCellValue.FromObject(value);
            }
        }

        /// <summary>The cell where the last row in use meets the last column in use; A1 on an empty sheet.</summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            IXLRow lastRow = Sheet.Xl.LastRowUsed();
            IXLColumn lastColumn = Sheet.Xl.LastColumnUsed();
            int row = lastRow == null ? 1 : lastRow.RowNumber();
            int column = lastColumn == null ? 1 : lastColumn.ColumnNumber();
            return new Range(Sheet, Sheet.Xl.Range(row, column, row, column));
        }

        public void Select()
        {
            Sheet.Activate();
        }

        /// <summary>Puts this block on the application's clipboard for PasteSpecial.</summary>
        public void Copy(object Destination = null)
        {
            Sheet.Book.App.Clipboard = this;
        }

        /// <summary>Pastes the copied block (values, formulas and formats) from this block's first cell on.</summary>
        public void PasteSpecial(XlPasteType Paste, XlPasteSpecialOperation Operation, object SkipBlanks = null, object Transpose = null)
        {
            Xl.FirstCell().CopyFrom(Sheet.Book.App.Clipboard.Xl);
        }
    }
}
