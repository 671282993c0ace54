// Stand-in for Microsoft Excel's interop assembly (Microsoft.Office.Interop.Excel). Excel itself is a
// host program and is not rebuilt here: these classes hold only the members that the program calls,
// and hand the workbook work to the Open XML SDK. A value set in a cell is written into the .xlsx
// file at once, so that it can be read back.
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks { get; } = new Workbooks();
    }

    public class Workbooks
    {
        /// <summary>
        /// Only Filename is used in this stub, and the other arguments such as ReadOnly and
        /// Password are ignored. Excel applies them.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            return new Workbook(Filename);
        }
    }

    public class Workbook
    {
        internal Workbook(string path)
        {
            Worksheets = new Sheets(path);
        }

        public Sheets Worksheets { get; }
    }

    public class Sheets
    {
        private readonly string path;

        internal Sheets(string path)
        {
            this.path = path;
        }

        /// <summary>Worksheets are counted from 1, in the workbook's order.</summary>
        public Worksheet this[int index]
        {
            // The index is not checked here, unlike Excel, which throws on a bad sheet index. In
            // this stub a bad index fails only when a value is set.
            get { return new Worksheet(path, index); }
        }
    }

    public class Worksheet
    {
        private readonly string path;
        private readonly int index;

        internal Worksheet(string path, int index)
        {
            this.path = path;
            this.index = index;
        }

        public CellRange Cells
        {
            get { return new CellRange(path, index); }
        }
    }

    public class CellRange
    {
        private readonly string path;
        private readonly int sheet;

        internal CellRange(string path, int sheet)
        {
            this.path = path;
            this.sheet = sheet;
        }

        /// <summary>Rows and columns are counted from 1.</summary>
        public Range this[int row, int column]
        {
            get { return new Range(path, sheet, row, column); }
        }
    }

    public class Range
    {
        private readonly string path;
        private readonly int sheet;
        private readonly uint row;
        private readonly int column;

        internal Range(string path, int sheet, int row, int column)
        {
            this.path = path;
            this.sheet = sheet;
            this.row = (uint)row;
            this.column = column;
        }

        private string Reference
        {
            get
            {
                string letters = "";
                for (int c = column; c > 0; c = (c - 1) / 26)
                {
                    letters = (char)('A' + (c - 1) % 26) + letters;
                }
                return letters + row;
            }
        }

        /// <summary>Sets the cell's text in the workbook file and saves it.</summary>
        public object Value
        {
            // Value can only be set in this stub, while Excel can also read it. Every value is
            // stored as inline text, so a number is not kept as a number the way Excel keeps it.
            set
            {
                using (SpreadsheetDocument book = SpreadsheetDocument.Open(path, true))
                {
                    WorkbookPart bookPart = book.WorkbookPart;
                    Sheet entry = bookPart.Workbook.Sheets.Elements<Sheet>().ElementAt(sheet - 1);
                    SheetData data = ((WorksheetPart)bookPart.GetPartById(entry.Id)).Worksheet.GetFirstChild<SheetData>();

                    Row line = data.Elements<Row>().FirstOrDefault(r => r.RowIndex.Value >= row);
                    if (line == null || line.RowIndex.Value != row)
                    {
                        Row added = new Row { RowIndex = row };
                        if (line == null) data.Append(added); else line.InsertBeforeSelf(added);
                        line = added;
                    }

                    Cell cell = line.Elements<Cell>().FirstOrDefault(c => c.CellReference == Reference);
                    if (cell == null)
                    {
                        cell = new Cell { CellReference = Reference };
                        Cell next = line.Elements<Cell>().FirstOrDefault(c => ColumnOf(c.CellReference) > column);
                        if (next == null) line.Append(cell); else next.InsertBeforeSelf(cell);
                    }
                    cell.RemoveAllChildren();
                    cell.DataType = CellValues.InlineString;
                    cell.Append(new InlineString(new Text(Convert.ToString(value))));
                    book.Save();
                }
            }
        }

        private static int ColumnOf(string reference)
        {
            int col = 0;
            foreach (char ch in reference.TakeWhile(char.IsLetter))
            {
                col = col * 26 + (ch - 'A' + 1);
            }
            return col;
        }
    }
}
