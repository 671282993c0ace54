/*
 * Opens Word documents and Excel workbooks from the executable's folder through Office COM
 * automation and edits their contents in place. The running application and the open document are
 * kept in shared static fields. Those fields are set by CreateWordDocument or CreateExcelDocument,
 * and the Word editing, copy, split and print methods dereference them, so the matching create
 * call must come first. The clean-up methods release the COM references and reset the fields to
 * null.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;

namespace RalviRen
{
    /// <summary>
    /// Contains methods to facilitate saving and printing documents.
    /// </summary>
    public static class PrintUtils
    {
        //Excel objects
        public static Microsoft.Office.Interop.Excel.Application excelApp = null;
        /// <summary>
        /// Workbook opened by CreateExcelDocument; it is null when no file was found or after
        /// CleanUpExcelProcess.
        /// </summary>
        public static Excel.Workbook eWork = null;

        //Word objects
        public static Microsoft.Office.Interop.Word.Application wordApp = null;
        /// <summary>
        /// Document opened by CreateWordDocument and used by every Word editing method; it is null
        /// when no file was found or after CleanUpWordProcess.
        /// </summary>
        public static Microsoft.Office.Interop.Word.Document wDoc = null;

        /// <summary>
        /// Document names are resolved against the folder of the running executable.
        /// </summary>
        private static string applicationPath = System.Windows.Forms.Application.StartupPath;
        private static string saveFolderPath = Application.StartupPath;

        /// <summary>
        /// Starts a new Word instance and opens docName from the startup folder; for example,
        /// "Form.docx" resolves to StartupPath\Form.docx.
        /// </summary>
        public static void CreateWordDocument(object docName)
        {
            object oPath = applicationPath + "\\" + docName;
            wordApp = new Word.Application();

            // Resetting first means a missing file leaves wDoc null instead of holding a document
            // from an earlier call, while wordApp stays running.
            wDoc = null;

            if (File.Exists((string)oPath))
            {
                object missing = Type.Missing;
                // Type.Missing fills every optional COM parameter, so Word uses its defaults and
                // only the path is supplied.
                wDoc = wordApp.Documents.Open(ref oPath, ref missing, ref missing,
                                       ref missing, ref missing, ref missing,
                                       ref missing, ref missing, ref missing,
                                       ref missing, ref missing, ref missing,
                                       ref missing, ref missing, ref missing,
                                       ref missing);
            }
            else
            {
                MessageBox.Show("File does not exist.", "Create Word Document");
            }
        }
        /// <summary>
        /// Excel counterpart of CreateWordDocument, storing the new instance in excelApp and the
        /// workbook in eWork.
        /// </summary>
        public static void CreateExcelDocument(object docName)
        {
            object oPath = applicationPath + "\\" + docName;
            excelApp = new Excel.Application();

            eWork = null;

            if (File.Exists((string)oPath))
            {
                eWork = excelApp.Workbooks.Open((string)oPath, 
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                                        Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, 
                                        Type.Missing, Type.Missing );
            }
            else
            {
                MessageBox.Show("File does not exist.", "Create Excel Document");
            }
        }

        public static void CleanUpExcelProcess()
        {
            // Collecting and waiting for finalizers first lets unreachable wrappers for
            // intermediate COM objects, such as worksheets and cells, release their references
            // before the main objects go.
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (eWork != null)
            {
                // FinalReleaseComObject drops the wrapper's reference count to zero, and nulling
                // the field makes a repeated call a no-op.
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(eWork);
                eWork = null;
            }
            if (excelApp != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(excelApp);
                excelApp = null;
            }
        }

        public static void CleanUpWordProcess()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            if (wDoc != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(wDoc);
                wDoc = null;
            }
            if (wordApp != null)
            {
                System.Runtime.InteropServices.Marshal.FinalReleaseComObject(wordApp);
                wordApp = null;
            }
        }

        /// <summary>
        /// Word table, row and column indexes are 1-based, and tables are counted in document
        /// order.
        /// </summary>
        public static void ReplaceTableText(int tableNdx, int row, int col, string text)
        {
            wDoc.Tables[tableNdx].Cell(row, col).Range.Text = text;
        }

        public static void ReplaceBookmarkText(string bookmark, string text)
        {
            wDoc.Bookmarks[bookmark].Range.Text = text;
        }

        /// <summary>
        /// Excel worksheet, row and column indexes are 1-based, and the value is written as a
        /// string.
        /// </summary>
        public static void ReplaceCellText(int worksheetNdx, int row, int col, string text)
        {
            eWork.Worksheets[worksheetNdx].Cells[row, col].Value = text;
        }

        /// <summary>
        /// Shows Word's built-in Print dialog and returns the value Word reports for the button
        /// that closed it.
        /// </summary>
        public static int WordPrintPreview()
        {
            object missing = Type.Missing;
            return wordApp.Dialogs[Word.WdWordDialog.wdDialogFilePrint].Show(ref missing);
        }

        public static void CopyWordTable(int count)
        {
            object missing = Type.Missing;
            // Table indexes in Word are 1-based, so the loop covers tables 1 to count; each pasted
            // table is inserted after its original and shifts later indexes by one, so original
            // table i now stands at 2 * i - 1.
            for (int i = 1; i < count + 1; i++)
            {
                // With count = 2, the i = 1 pass copies table 1 and inserts table 2, and the i = 2
                // pass copies table 3, which is the old table 2, and inserts table 4.
                Word.Range wordRangeTable = wDoc.Tables[2 * i - 1].Range;
                wordRangeTable.Copy();

                // The assignment shares the same Range object, so the collapse below also moves
                // wordRangeTable; the copy has already run by then.
                Word.Range wordRange = wordRangeTable;
                // Collapsing the range to its end point places the new table directly after the
                // original instead of replacing it.
                wordRange.SetRange(wordRangeTable.End, wordRangeTable.End);
                //paste table into new place
                wDoc.Tables.Add(wordRange, 1, 6, ref missing, ref missing).Range.Paste();
            }
        }

        /// <summary>
        /// The table is split before the given row, so rows from that row on become a separate
        /// table; values below 2 become 2, so the first part keeps at least one row.
        /// </summary>
        public static void SplitWordTable(int ndx, int row)
        {
            if (row < 2) { row = 2; }
            object oSplitRow = row;
            wDoc.Tables[ndx].Split(ref oSplitRow);
        }

    }
}
