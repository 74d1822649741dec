/*
 * Merges every workbook in a chosen folder into one new workbook through Excel interop. The start
 * button checks the folder and calls function.xlsx_FilesToFile. That method reads each sheet of
 * each workbook cell by cell into parallel lists, one entry per sheet row, and then quits Excel.
 * It then starts a second Excel session and writes each entry as a row of a new workbook: source
 * folder, file name, sheet name and row number in columns 1 to 4, cell text from column 5. The
 * result is saved into the same folder under the MERGEDFILE prefix, and files with that prefix are
 * skipped so earlier outputs are not merged again. OLD_xlsx_FilesToFile merges in a single session
 * by copying and pasting ranges, reporting progress through a TextBlock.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using static JalreZa.GENERIC;
using VOID = IXRETRA.WPF_GENERIC.VOID;
using System.IO;

namespace エクセル纏_20201123__
{//MultipleXlsxToSingleXlsx
    /// <summary>
    /// MultipleXlsxToSingleXlsx.xaml の相互作用ロジック
    /// </summary>
    public partial class MultipleXlsxToSingleXlsx : System.Windows.Controls.Page
    {//Public
        public MultipleXlsxToSingleXlsx()
        {
            InitializeComponent();
            _async();
        }
        private void _async()
        {

        }
        /// <summary>
        /// Returns to MainPage.xaml by a relative URI; any navigation error is shown in a message
        /// box instead of escaping the handler.
        /// </summary>
        private void goback_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                NavigationService.Navigate(new Uri("MainPage.xaml", UriKind.Relative));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        private void gonext_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Entry point of the merge: checks the folder, runs the merge synchronously on the UI
        /// thread, then reports the outcome.
        /// </summary>
        private void click_start_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string folder = input_TargetFolder.Text;
                // Directory.Exists is false for an empty or malformed path, so only an existing
                // folder gets past this check.
                if (folder == null || !Directory.Exists(folder))
                {
                    MessageBox.Show(folder + "\r\n" + STRING.LANGUAGE.このフォルダは存在しません().str(), "", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }


                // A true result shows the folder and the completion text; false shows the failure
                // text. Exceptions thrown outside the merge's own catches reach the handler below.
                if (function.xlsx_FilesToFile(folder))
                {
                    VOID.message("", folder + "\r\n" + STRING.LANGUAGE.保存().str() + "\r\n" + STRING.LANGUAGE.完了しました().str());
                }
                else
                {
                    VOID.messageErr("", STRING.LANGUAGE.保存に失敗しました().str(), true);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }


        #region 関数本体
        private static class function
        {
            /// <summary>
            /// Prefix used in two places: it starts the output file name, and it marks files the
            /// read loops skip.
            /// </summary>
            private const string MERGEDFILE = "【連結後ファイル】";

            /// <summary>
            /// Returns false only when an exception escapes the read loop or the write and save
            /// block. Errors in a single file, sheet, row or cell are swallowed and that part is
            /// left out or marked, so true can mean a partial result or, with no readable files, an
            /// output of zero rows.
            /// </summary>
            public static bool xlsx_FilesToFile(string folder)
            {
                // These five lists run in parallel: index i in each describes the same source row,
                // and the write phase reads them by the same index.
                List<string> fileFullName = new List<string>();
                List<string> fileName = new List<string>();
                List<string> sheetName = new List<string>();
                List<string> rowNo = new List<string>();
                List<List<string>> cells = new List<List<string>>();

                // Every path returned here except an earlier merge's output is opened as a
                // workbook. A file that Excel cannot open fails inside the per-file try and is
                // skipped.
                string[] files = STRING.filesINfolder(folder);

                // This instance is only for reading. It is always quit in the finally below before
                // the output instance is created.
                var excel = new Microsoft.Office.Interop.Excel.Application();
                excel.Visible = true;
                try
                {
                    for (int p0 = 0; p0 <= files.Length - 1; p0++)
                    {
                        // Matching is on the file name only, so an earlier output in the same
                        // folder is never read back in.
                        if (Path.GetFileName(files[p0]).StartsWith(MERGEDFILE))
                        {
                            continue;
                        }
                        try
                        {
                            Workbook book = null;
                            // Every optional argument is Type.Missing, so Excel's defaults apply;
                            // a password-protected or non-workbook file throws here and the file
                            // is skipped by the catch at the end of this try.
                            book = excel.Workbooks.Open(files[p0]
                                , Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing
                                , Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing
                                , Type.Missing, Type.Missing
                            );
                            try
                            {
                                try
                                {
                                    Worksheet sheetTEMP = null;
                                    // Worksheets is 1-based in Excel interop, so the loop runs
                                    // from 1 to Count inclusive.
                                    for (int p1 = 1; p1 <= book.Worksheets.Count; p1++)
                                    {
                                        try
                                        {
                                            //　シートを認識できない場合もある
                                            try
                                            {
                                                sheetTEMP = book.Worksheets[p1];
                                                // The bound is the row of the sheet's last used cell
                                                // and is re-read on each pass. For example, if the
                                                // last cell is D3, rows 1 to 3 are read, and each
                                                // row yields four strings.
                                                for (int p2 = 1; p2 <= sheetTEMP.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row; p2++)
                                                {
                                                    List<string> columnsTEMP = new List<string>();
                                                    try
                                                    {
                                                        // The four label lists are appended before any
                                                        // column is read, so a row is recorded even if every
                                                        // cell read fails.
                                                        fileName.Add(book.Name);
                                                        // Workbook.Path is the folder that holds the
                                                        // workbook, not its full file name; it ends up in
                                                        // output column 1.
                                                        fileFullName.Add(book.Path);
                                                        rowNo.Add(p2.ToString());
                                                        sheetName.Add(sheetTEMP.Name);
                                                        // The last column is computed once per row, from the
                                                        // same last-used cell as the row bound. Every row of
                                                        // a sheet therefore gets the same number of entries,
                                                        // with empty cells included as "".
                                                        for (int lastColumn = sheetTEMP.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Column, p3 = 1; p3 <= lastColumn; p3++)
                                                        {
                                                            try
                                                            {
                                                                string cell = "";
                                                                // Value is null for an empty cell, which keeps the
                                                                // default "" instead of calling ToString on null.
                                                                if (sheetTEMP.Cells[p2, p3].Value != null)
                                                                {
                                                                    cell = sheetTEMP.Cells[p2, p3].Value.ToString();
                                                                }
                                                                columnsTEMP.Add(cell);
                                                            }
                                                            catch (Exception e)
                                                            {
                                                                // A cell that cannot be read still takes its slot,
                                                                // so the values after it stay in their columns. The
                                                                // marker text carries the exception message into the
                                                                // output.
                                                                columnsTEMP.Add("〓〓(" + e.Message + ")");
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                    // This runs outside the row's try, so a row whose
                                                    // reading throws midway still gets an entry with the
                                                    // columns read so far.
                                                    cells.Add(columnsTEMP);
                                                }
                                            }
                                            catch
                                            {

                                            }
                                        }
                                        finally
                                        {
                                            try
                                            {
                                                if (sheetTEMP != null)
                                                {
                                                    // Only the managed reference is dropped here; the
                                                    // sheet object itself is not released explicitly.
                                                    sheetTEMP = null;
                                                }
                                            }
                                            catch
                                            {

                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                            }
                            finally
                            {
                                //　クリーンアップ
                                try
                                {
                                    if (book != null)
                                    {
                                        // Marking the book as saved lets Close discard any changes
                                        // without a save prompt, so the source files are left
                                        // unchanged.
                                        book.Saved = true;
                                        book.Close();
                                        book = null;
                                    }
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }
                catch
                {
                    // Reached only if something outside the per-file try throws, such as reading
                    // files.Length.
                    return false;
                }
                finally
                {
                    //　クリーンアップ
                    try
                    {
                        if (excel != null)
                        {
                            //　起動していた複数のワークブックを閉じる
                            while (excel.Workbooks.Count != 0)
                            {
                                excel.Workbooks[1].Saved = true;
                                excel.Workbooks[1].Close();
                            }
                            excel.Quit();
                            excel = null;
                        }
                    }
                    catch
                    {

                    }
                }


                try
                {
                    // A fresh, visible Excel instance is used for output, since the reading
                    // instance was quit above.
                    excel = new Microsoft.Office.Interop.Excel.Application();
                    excel.Visible = true;
                    // The new workbook's first sheet receives every collected row.
                    Workbook book = excel.Workbooks.Add();
                    Worksheet sheetNew = book.Worksheets[1];
                    book.Activate();
                    sheetNew.Activate();

                    // Output starts at row 1 with no header row. For example, entry 0 from sheet
                    // S, row 1 of a.xlsx, with cells "x" and "y" becomes row 1: A = folder, B =
                    // a.xlsx, C = S, D = 1, E = x, F = y.
                    for (int p1 = 0; p1 <= cells.Count - 1; p1++)
                    {
                        try
                        {
                            // Column 2 holds the file name and column 1 the folder path; the
                            // assignment order does not affect the layout.
                            sheetNew.Cells[p1 + 1, 2].Value = fileName[p1];
                            sheetNew.Cells[p1 + 1, 1].Value = fileFullName[p1];
                            sheetNew.Cells[p1 + 1, 3].Value = sheetName[p1];
                            sheetNew.Cells[p1 + 1, 4].Value = rowNo[p1];
                            for (int p2 = 0; p2 <= cells[p1].Count - 1; p2++)
                            {
                                // Cell data is shifted right by four columns, so source column 1
                                // lands in output column 5.
                                sheetNew.Cells[p1 + 1, p2 + 5].Value = cells[p1][p2];
                            }
                        }
                        catch
                        {

                        }
                    }
                    // A run at 14:30:05 on a given day writes MERGEDFILE + yyyyMMdd_HHmmss.xlsx, for
                    // example …_143005.xlsx, into the folder that was read.
                    book.SaveAs(folder + "\\"
                        + MERGEDFILE
                        + System.DateTime.Now.ToString("yyyyMMdd_HHmmss")
                        + ".xlsx"
                        , System.Type.Missing, System.Type.Missing, System.Type.Missing,
                        System.Type.Missing, System.Type.Missing, XlSaveAsAccessMode.xlNoChange,
                        System.Type.Missing, System.Type.Missing, System.Type.Missing,
                        System.Type.Missing, System.Type.Missing
                    );
                }
                catch
                {
                    // Failing to create Excel, add the workbook or save it makes the whole merge
                    // report failure, though rows may already have been written to the unsaved
                    // book.
                    return false;
                }
                finally
                {
                    //　クリーンアップ
                    try
                    {
                        if (excel != null)
                        {
                            //　起動していた複数のワークブックを閉じる
                            while (excel.Workbooks.Count != 0)
                            {
                                // The output book is already saved, so marking it as saved before
                                // Close only stops a prompt.
                                excel.Workbooks[1].Saved = true;
                                excel.Workbooks[1].Close();
                            }
                            excel.Quit();
                            excel = null;
                        }
                    }
                    catch
                    {

                    }
                }

                // Reached after both sessions have been closed.
                return true;
            }

            /// <summary>
            /// Merges by copying each sheet's used block and pasting it into one output sheet. The
            /// output file is created and saved before any source is read, and book.Save runs after
            /// each sheet. Progress is written to message.Text at each stage.
            /// </summary>
            public static bool OLD_xlsx_FilesToFile(string folder, ref TextBlock message)
            {
                Microsoft.Office.Interop.Excel.Application excel = null;
                Workbook book = null;
                Worksheet sheet = null;

                try
                {
                    message.Text = "アプリケーションを開いています";
                    try
                    {
                        excel = new Microsoft.Office.Interop.Excel.Application();
                    }
                    catch
                    {
                        // Without an Excel instance there is nothing to clean up, so the method
                        // returns false here.
                        return false;
                    }
                    message.Text = "ファイルを探しています";
                    string[] files = STRING.filesINfolder(folder);
                    message.Text = "出力先ファイルを定義しています";
                    book = excel.Workbooks.Add();
                    sheet = book.Worksheets[1];
                    // The output takes its timestamped name before reading starts, so later calls
                    // to book.Save write to that file.
                    book.SaveAs(folder + "\\"
                        + MERGEDFILE
                        + System.DateTime.Now.ToString("yyyyMMdd_HHmmss")
                        + ".xlsx"
                        , System.Type.Missing, System.Type.Missing, System.Type.Missing,
                        System.Type.Missing, System.Type.Missing, XlSaveAsAccessMode.xlNoChange,
                        System.Type.Missing, System.Type.Missing, System.Type.Missing,
                        System.Type.Missing, System.Type.Missing
                    );
                    try
                    {
                        for (int p0 = 0; p0 <= files.Length - 1; p0++)
                        {
                            if (Path.GetFileName(files[p0]).StartsWith(MERGEDFILE))
                            {
                                continue;
                            }
                            try
                            {
                                Workbook fileTEMP = null;
                                try
                                {
                                    //　ファイルを認識できない場合もある
                                    try
                                    {
                                        // The same Excel instance opens each source file, so
                                        // sheets can be copied from the source and pasted into the
                                        // output through the clipboard.
                                        fileTEMP = excel.Workbooks.Open(files[p0]
                                            , Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing
                                            , Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing
                                            , Type.Missing, Type.Missing
                                        );

                                        for (int p1 = 1; p1 <= fileTEMP.Worksheets.Count; p1++)
                                        {
                                            try
                                            {
                                                //　ひとつのシートの認識に失敗してもほかのシートや他のファイルを邪魔しない
                                                message.Text = "ただいま、" + files.Length.ToString() + "個中" + (p0).ToString() + "個目のファイルの、" + fileTEMP.Worksheets.Count.ToString() + "個中" + (p1).ToString() + "個目のシートを読み込み中";
                                                // The source book and sheet are activated because
                                                // range3.Select below needs its sheet to be active.
                                                fileTEMP.Activate();
                                                Worksheet sheetTEMP = fileTEMP.Worksheets[p1];
                                                sheetTEMP.Activate();
                                                Microsoft.Office.Interop.Excel.Range range = sheetTEMP.Cells.SpecialCells(XlCellType.xlCellTypeLastCell);
                                                // The last column is capped at four less than the
                                                // sheet's column count, which leaves room for the four
                                                // label columns that come before the pasted data.
                                                range = sheetTEMP.Cells[range.Row, Math.Min(range.Column, sheetTEMP.Cells.Columns.Count - 4)];
                                                Microsoft.Office.Interop.Excel.Range range2 = sheetTEMP.Cells[1, 1];
                                                // The copied block runs from A1 to the capped last
                                                // cell, so leading empty rows and columns are
                                                // included.
                                                Microsoft.Office.Interop.Excel.Range range3 = sheetTEMP.Range[range2, range];
                                                //　範囲取得終了
                                                range3.Select();
                                                //　範囲を決定して選択する
                                                int row = range3.Rows.Count;
                                                //　選択した範囲の行数を取得する
                                                int column = range3.Columns.Count;
                                                //　選択した範囲の列数を
                                                range3.Copy(Type.Missing);
                                                //　選択した範囲をコピーする
                                                book.Activate();
                                                //　出力先のブックをアクティブにする
                                                sheet.Activate();
                                                //　出力先のシートをアクティブにする
                                                int startRow = 2;
                                                //　出力を開始する行
                                                int startColumn = 5;
                                                //　出力を開始する列
                                                if ((p0 != 0 || p1 != 1))
                                                {
                                                    startRow = sheet.Cells.SpecialCells(XlCellType.xlCellTypeLastCell, Type.Missing).Row + 1;
                                                }
                                                //　最初のファイルの最初のシートはタイトル列を挿入する。そうでなければ次の行に上書きする
                                                //　ソースファイルの情報を追記する
                                                try
                                                {
                                                    // Each pasted row is tagged in columns 1 to 4. For
                                                    // example, with startRow 5 and a block of 3 rows,
                                                    // output rows 5 to 7 get row numbers 1 to 3.
                                                    for (int p2 = startRow; p2 <= startRow + row - 1; p2++)
                                                    {
                                                        sheet.Cells[p2, 1].Value = fileTEMP.Path;
                                                        sheet.Cells[p2, 2].Value = fileTEMP.Name;
                                                        sheet.Cells[p2, 3].Value = sheetTEMP.Name;
                                                        sheet.Cells[p2, 4].Value = 1 + p2 - startRow;
                                                    }
                                                }
                                                catch
                                                {

                                                }
                                                //　貼り先の位置を決定する
                                                Microsoft.Office.Interop.Excel.Range pasteRange = sheet.Cells[startRow, startColumn];
                                                // The paste target is sized to the copied block, row
                                                // by column, with its top-left corner at startRow
                                                // and column 5.
                                                pasteRange = sheet.Range[pasteRange, sheet.Cells[pasteRange.Row + row - 1, pasteRange.Column + column - 1]];
                                                // xlPasteAll carries formats along with values from
                                                // the clipboard copy made above.
                                                pasteRange.PasteSpecial(XlPasteType.xlPasteAll, XlPasteSpecialOperation.xlPasteSpecialOperationNone, Type.Missing, Type.Missing);
                                                //　値を貼り付ける
                                                book.Save();
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                finally
                                {
                                    //　ファイルを閉じる
                                    try
                                    {
                                        if (fileTEMP != null)
                                        {
                                            // The source is closed without saving, so the
                                            // selection and activation done above leave it
                                            // unchanged.
                                            fileTEMP.Saved = true;
                                            fileTEMP.Close();
                                        }
                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            catch
                            {

                            }
                        }
                    }
                    catch
                    {
                    }
                    // Errors in individual files and sheets are swallowed above, so reaching this
                    // point returns true even if nothing was merged.
                    return true;
                }
                catch
                {
                    return false;

                }
                finally
                {
                    try
                    {
                        message.Text = "シートを閉じています";
                        if (sheet != null)
                        {
                            sheet = null;
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        message.Text = "ブックを閉じています";
                        if (book != null)
                        {
                            // The output book is saved once more before closing, so rows written
                            // after the last save are kept.
                            book.Save();
                            book.Close();
                            book = null;
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        message.Text = "アプリを閉じています";
                        if (excel != null)
                        {
                            //　起動していた複数のワークブックを閉じる
                            while (excel.Workbooks.Count != 0)
                            {
                                // This loop closes any workbooks still open in the instance before
                                // Excel quits.
                                excel.Workbooks[0].Saved = true;
                                excel.Workbooks[0].Close();
                            }
                        }
                        excel.Quit();
                        excel = null;
                    }
                    catch
                    {

                    }
                    // Progress text is cleared whether the merge succeeded or failed.
                    message.Text = "";
                }

            }
        }
        #endregion
    }
}
