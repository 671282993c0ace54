// Stand-in for Microsoft Word's interop assembly (Microsoft.Office.Interop.Word). Word itself is a
// host program and is not rebuilt here: these classes hold only the members that the program calls,
// and hand the document work to the Open XML SDK, so that the saved .docx copy holds what the code
// put in it. Showing the window is a plain flag, and the print dialog is a message box.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Microsoft.Office.Interop.Word
{
    public enum WdWordDialog
    {
        wdDialogFilePrint = 88
    }

    public class Application
    {
        public bool Visible { get; set; }
        public Documents Documents { get; } = new Documents();
        public Dialogs Dialogs { get; } = new Dialogs();
    }

    public class Documents
    {
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new Document((string)FileName);
        }
    }

    public class Dialogs
    {
        public Dialog this[WdWordDialog type]
        {
            get { return new Dialog(); }
        }
    }

    public class Dialog
    {
        /// <summary>Asks OK or Cancel, and answers as Word does: -1 for OK, 0 for Cancel.</summary>
        public int Show(ref object TimeOut)
        {
            return MessageBox.Show("Print the document?", "Print", MessageBoxButtons.OKCancel) == DialogResult.OK ? -1 : 0;
        }
    }

    /// <summary>A .docx file held in memory while it is edited; Save writes it back to its path.</summary>
    public class Document
    {
        private readonly string path;
        private readonly MemoryStream stream = new MemoryStream();
        private readonly WordprocessingDocument package;
        internal readonly Tables tables;

        internal Document(string path)
        {
            this.path = path;
            byte[] bytes = File.ReadAllBytes(path);
            stream.Write(bytes, 0, bytes.Length);
            package = WordprocessingDocument.Open(stream, true);
            tables = new Tables(this);
        }

        internal W.Body Body
        {
            get { return package.MainDocumentPart.Document.Body; }
        }

        public Tables Tables
        {
            get { return tables; }
        }

        public Bookmarks Bookmarks
        {
            get { return new Bookmarks(this); }
        }

        public void Save()
        {
            package.Save();
            File.WriteAllBytes(path, stream.ToArray());
        }

        public void Activate()
        {
        }
    }

    public class Bookmarks
    {
        private readonly Document doc;

        internal Bookmarks(Document doc)
        {
            this.doc = doc;
        }

        public Bookmark this[object name]
        {
            get
            {
                W.BookmarkStart start = doc.Body.Descendants<W.BookmarkStart>().FirstOrDefault(b => b.Name == (string)name);
                if (start == null)
                {
                    throw new ArgumentException("The requested member of the collection does not exist: " + name);
                }
                return new Bookmark(new Range(doc, start));
            }
        }
    }

    public class Bookmark
    {
        internal Bookmark(Range range)
        {
            Range = range;
        }

        public Range Range { get; }
    }

    public class Tables
    {
        private readonly Document doc;

        internal Tables(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>Tables are counted from 1, in document order.</summary>
        public Table this[int index]
        {
            get { return new Table(doc, doc.Body.Elements<W.Table>().ElementAt(index - 1)); }
        }

        /// <summary>Puts an empty table of the given size at the range's position among the body's parts.</summary>
        public Table Add(Range range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            W.Table table = new W.Table(new W.TableProperties());
            for (int r = 0; r < NumRows; r++)
            {
                W.TableRow row = new W.TableRow();
                for (int c = 0; c < NumColumns; c++)
                {
                    row.Append(new W.TableCell(new W.Paragraph()));
                }
                table.Append(row);
            }
            OpenXmlElement next = doc.Body.ChildElements.ElementAtOrDefault(range.Start);
            if (next == null)
            {
                doc.Body.Append(table);
            }
            else
            {
                next.InsertBeforeSelf(table);
            }
            return new Table(doc, table);
        }
    }

    public class Table
    {
        private readonly Document doc;
        internal readonly W.Table element;

        internal Table(Document doc, W.Table element)
        {
            this.doc = doc;
            this.element = element;
        }

        public Rows Rows
        {
            get { return new Rows(element); }
        }

        public Borders Borders
        {
            get { return new Borders(element); }
        }

        public Range Range
        {
            get { return new Range(doc, element); }
        }

        /// <summary>Rows and columns are counted from 1.</summary>
        public Cell Cell(int Row, int Column)
        {
            W.TableCell cell = element.Elements<W.TableRow>().ElementAt(Row - 1).Elements<W.TableCell>().ElementAt(Column - 1);
            return new Cell(new Range(doc, cell));
        }

        /// <summary>Moves the rows from BeforeRow on into a new table after this one, with a paragraph between.</summary>
        public Table Split(ref object BeforeRow)
        {
            W.Table lower = new W.Table();
            foreach (OpenXmlElement part in element.ChildElements.Where(e => !(e is W.TableRow)))
            {
                lower.Append(part.CloneNode(true));
            }
            foreach (W.TableRow row in element.Elements<W.TableRow>().Skip(Convert.ToInt32(BeforeRow) - 1).ToList())
            {
                row.Remove();
                lower.Append(row);
            }
            element.InsertAfterSelf(lower);
            element.InsertAfterSelf(new W.Paragraph());
            return new Table(doc, lower);
        }
    }

    public class Rows
    {
        private readonly W.Table table;

        internal Rows(W.Table table)
        {
            this.table = table;
        }

        public Row Add()
        {
            object missing = Type.Missing;
            return Add(ref missing);
        }

        /// <summary>Adds an empty copy of the last row at the end of the table, as Word does when BeforeRow is missing.</summary>
        public Row Add(ref object BeforeRow)
        {
            W.TableRow row = (W.TableRow)table.Elements<W.TableRow>().Last().CloneNode(true);
            foreach (W.TableCell cell in row.Elements<W.TableCell>())
            {
                cell.RemoveAllChildren<W.Paragraph>();
                cell.Append(new W.Paragraph());
            }
            table.Append(row);
            return new Row();
        }
    }

    public class Row
    {
    }

    public class Cell
    {
        internal Cell(Range range)
        {
            Range = range;
        }

        public Range Range { get; }
    }

    public class Borders
    {
        private readonly W.Table table;

        internal Borders(W.Table table)
        {
            this.table = table;
        }

        /// <summary>0 takes every border of the table away; any other value draws single lines.</summary>
        public int Enable
        {
            set
            {
                W.TableProperties props = table.GetFirstChild<W.TableProperties>() ?? table.PrependChild(new W.TableProperties());
                props.RemoveAllChildren<W.TableBorders>();
                W.BorderValues line = value == 0 ? W.BorderValues.None : W.BorderValues.Single;
                props.Append(new W.TableBorders(
                    new W.TopBorder { Val = line }, new W.LeftBorder { Val = line }, new W.BottomBorder { Val = line },
                    new W.RightBorder { Val = line }, new W.InsideHorizontalBorder { Val = line }, new W.InsideVerticalBorder { Val = line }));
            }
        }
    }

    /// <summary>
    /// A place in the document: a table cell, a bookmark or a whole table, or a collapsed position
    /// among the body's parts (Start and End count those parts).
    /// </summary>
    public class Range
    {
        private static OpenXmlElement clipboard;
        private readonly Document doc;
        private OpenXmlElement element;

        internal Range(Document doc, OpenXmlElement element)
        {
            this.doc = doc;
            this.element = element;
            if (element is W.Table)
            {
                Start = doc.Body.ChildElements.ToList().IndexOf(element);
                End = Start + 1;
            }
        }

        public int Start { get; private set; }

        public int End { get; private set; }

        public string Text
        {
            set
            {
                W.Run run = new W.Run(new W.Text(value) { Space = SpaceProcessingModeValues.Preserve });
                if (element is W.BookmarkStart start)
                {
                    // The text replaces whatever stood between the bookmark's start and end.
                    OpenXmlElement next = start.NextSibling();
                    while (next != null && !(next is W.BookmarkEnd end && end.Id == start.Id))
                    {
                        OpenXmlElement after = next.NextSibling();
                        next.Remove();
                        next = after;
                    }
                    start.InsertAfterSelf(run);
                }
                else
                {
                    W.Paragraph para = element.Elements<W.Paragraph>().FirstOrDefault() ?? element.AppendChild(new W.Paragraph());
                    element.Elements<W.Paragraph>().Skip(1).ToList().ForEach(p => p.Remove());
                    para.RemoveAllChildren<W.Run>();
                    para.Append(run);
                }
            }
        }

        public void SetRange(int Start, int End)
        {
            this.Start = Start;
            this.End = End;
            element = null;
        }

        public void Copy()
        {
            clipboard = element.CloneNode(true);
        }

        /// <summary>Puts the copied table in place of this range's table.</summary>
        public void Paste()
        {
            OpenXmlElement copy = clipboard.CloneNode(true);
            element.InsertAfterSelf(copy);
            element.Remove();
            element = copy;
        }
    }
}
