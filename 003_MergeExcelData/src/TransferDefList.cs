/*
 * Copies chosen cells from each file in a folder into one new row per file of a destination
 * workbook, using Excel automation. Definitions come from a grid: each names a source sheet and
 * cell, or the {NR} marker for a running number or {PLIK} for a link to the source file, plus a
 * destination sheet and cell and a header text. The methods share the Excel application, the
 * destination workbook, the running number and each definition's EmptyRowNumber, so order matters.
 * OpenExcel must run first, SearchFreePosition sets the rows that SearchMaxNumber and ProcessFile
 * read, and SaveAndExit ends the session. Most steps show a message box on failure and then throw
 * a generic exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Office.Interop.Excel;

using DALDAZA;
using _Excel = Microsoft.Office.Interop.Excel;


namespace MergeExcelData
{
    public class TransferDefList
    {
        /// <summary>
        /// Definitions in grid order; ProcessFile walks them in this order, and the catch in
        /// ProcessFile relies on that order to know which ones were not yet handled.
        /// </summary>
        public BindingList<TransferDef> List;

        /// <summary>
        /// Shared by OpenExcel, ProcessFile and SaveAndExit; null until OpenExcel runs.
        /// </summary>
        _Excel.Application excelApp;
        Workbook wbDestination;
        /// <summary>
        /// True when OpenExcel made a new workbook; RemoveNotUsedWorksheets deletes sheets only in
        /// that case, so sheets in an existing file are kept.
        /// </summary>
        bool fileCreatedNow;

        /// <summary>
        /// Highest number found in the {NR} columns; ProcessFile raises it by one per file.
        /// </summary>
        int maxUsedNumber;

        public string sourceFolder = "";
        public string destinationFile = "";

        /// <summary>
        /// When the destination exists, true deletes it and starts a new workbook, while false
        /// opens it and appends below its data.
        /// </summary>
        public bool overwrite;

        public bool openAfterFinishing;

        /// <summary>
        /// Read by ForEachFileLoop once per file, before that file is opened, so the file being
        /// processed always finishes.
        /// </summary>
        public bool BreakProcessing = false;
        /// <summary>
        /// Sets Excel's visibility while it works; SaveAndExit makes it visible anyway when
        /// openAfterFinishing is set.
        /// </summary>
        public bool showWindow = false;

        public bool dontRemove = false;

        public TransferDefList()
        {
            List = new BindingList<TransferDef>();
        }

        /// <summary>
        /// Rows are appended to List, which is not cleared here. A row is kept only when all five
        /// cells have values, its source cell is {NR}, {PLIK} or passes ExcelArith.IsOK, and its
        /// target cell passes the same check; any other row is dropped without a message.
        /// </summary>
        internal void SaveDataGridView(DataGridView dataGV)
        {
            bool isOK;
            TransferDef t;
            foreach (DataGridViewRow row in dataGV.Rows)
            {
                isOK = row.Cells["SheetFrom"].Value != null &&
                        row.Cells["CellFrom"].Value != null &&
                        row.Cells["SheetTo"].Value != null &&
                        row.Cells["CellTo"].Value != null &&
                        row.Cells["Description"].Value != null;

                if (isOK)
                {
                    t = new TransferDef(
                                row.Cells["SheetFrom"].Value.ToString(),
                                        row.Cells["CellFrom"].Value.ToString(),
                                                row.Cells["SheetTo"].Value.ToString(),
                                                        row.Cells["CellTo"].Value.ToString(),
                                                                row.Cells["Description"].Value.ToString());
                    if (t.CellFrom == "{NR}" || t.CellFrom == "{PLIK}" || ExcelArith.IsOK(t.CellFrom))
                    {
                        if (ExcelArith.IsOK(t.CellTo))
                        {
                            List.Add(t);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the Excel instance and sets wbDestination in one of three ways: a new saved
        /// workbook when the file is missing, a new one after deleting the file when overwrite is
        /// set, or the existing file opened for appending.
        /// </summary>
        internal void OpenExcel()
        {
            try
            {
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                excelApp.Visible = showWindow;
                if (!File.Exists(destinationFile))
                {
                    wbDestination = excelApp.Workbooks.Add(Missing.Value);
                    fileCreatedNow = true;
                    // Saving at once gives the new workbook its final path, so SaveAndExit can
                    // call Save without a name.
                    wbDestination.SaveAs(destinationFile, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                                    XlSaveAsAccessMode.xlExclusive, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                }
                else if (overwrite == true)
                {
                    File.Delete(destinationFile);
                    wbDestination = excelApp.Workbooks.Add(Missing.Value);
                    fileCreatedNow = true;
                    wbDestination.SaveAs(destinationFile, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                                    XlSaveAsAccessMode.xlExclusive, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                }
                else
                {
                    wbDestination = excelApp.Workbooks.Open(destinationFile, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                                                            Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                    fileCreatedNow = false;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Uwaga - mamy błąd (OpenExcel):" + Environment.NewLine + err.Message);
                // The original error text appears only in the message box; the exception thrown
                // carries a fixed message.
                throw new Exception("Błąd otwarcia pliku");
            }
        }

        /// <summary>
        /// Writes each definition's Description into its CellTo cell, creating the destination
        /// sheet if needed. The scan in SearchFreePosition starts at the CellTo row, so it steps
        /// past these headers.
        /// </summary>
        internal void WriteHeaderInfo()
        {
            try
            {
                _Worksheet ws;
                ExcelArith ea;
                Range range;
                foreach (TransferDef def in List)
                {
                    ws = SelectWorksheetWrite(wbDestination, def.SheetTo);
                    ea = new ExcelArith(def.CellTo);
                    range = ws.Range[ea.Address];
                    range.Value2 = def.Description;
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Uwaga - mamy błąd (WriteHeaderInfo):" + Environment.NewLine + err.Message);
                throw new Exception("Błąd otwarcia pliku");
            }

        }

        /// <summary>
        /// Matches sheet names ignoring case; when none matches, it adds a sheet with that name, so
        /// the destination sheet always exists afterward.
        /// </summary>
        private Worksheet SelectWorksheetWrite(Workbook wb, string name)
        {
            foreach (Worksheet ws in wb.Worksheets)
            {
                if (ws.Name.ToUpper() == name.ToUpper())
                {
                    return ws;
                }
            }
            Worksheet newWS = (Worksheet)wb.Worksheets.Add();
            newWS.Name = name;
            return newWS;
        }

        /// <summary>
        /// Same case-insensitive match as SelectWorksheetWrite, but returns null rather than
        /// creating a sheet, so source workbooks are never changed.
        /// </summary>
        internal Worksheet SelectWorksheetRead(Workbook w, string name)
        {
            foreach (Worksheet ws in w.Worksheets)
            {
                if (ws.Name.ToUpper() == name.ToUpper())
                {
                    return ws;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds one shared empty row per destination sheet and stores it in each definition's
        /// EmptyRowNumber. For each definition it starts at its CellTo row, or at the highest row
        /// found so far if that is lower, and moves on while the cell has content. The pass repeats
        /// until the highest row stops rising, so definitions handled early catch up with later
        /// ones.
        /// </summary>
        internal void SearchFreePosition()
        {
            try
            {
                _Worksheet ws;
                IEnumerable<TransferDef> tds;
                int lastEmptyrow, actualMax;
                bool rowRising;
                ExcelArith ea;
                bool cellFilled;
                Range workcell;

                IEnumerable<string> worksheets = List.Select(x => x.SheetTo).Distinct();

                foreach (string worksheet in worksheets)
                {
                    ws = SelectWorksheetWrite(wbDestination, worksheet);
                    tds = List.Where(d => d.SheetTo == worksheet);

                    lastEmptyrow = 0;
                    actualMax = 0;
                    rowRising = true;
                    // Example: column A filled in rows 1-3 and B in rows 1-5. Pass one gives A row
                    // 4 and B row 6. Pass two starts both at 6, where both are empty, so the
                    // maximum stays 6 and the loop stops with both at row 6.
                    while (rowRising)
                    {
                        foreach (TransferDef def in tds)
                        {
                            ea = new ExcelArith(def.CellTo);
                            ea.row = Math.Max(ea.row, actualMax);
                            cellFilled = true;
                            while (cellFilled)
                            {
                                workcell = ws.Range[ea.Address];
                                // A cell counts as empty when Value2 is null or converts to an
                                // empty string.
                                if (workcell.Value2 == null || workcell.Value2.ToString() == "")
                                {
                                    cellFilled = false;
                                }
                                else
                                {
                                    ea.SetNextPosition();
                                }
                            }
                            actualMax = Math.Max(actualMax, ea.row);
                            def.EmptyRowNumber = actualMax;
                        }
                        if (lastEmptyrow < actualMax)
                        {
                            lastEmptyrow = actualMax;
                        }
                        else
                        {
                            rowRising = false;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Uwaga - mamy błąd (SearchFreePosition):" + Environment.NewLine + err.Message);
                throw new Exception("Błąd otwarcia pliku");
            }
        }

        /// <summary>
        /// Processes each file returned by Directory.GetFiles, with no extension filter. Each
        /// failed file is skipped without a message. A file that Excel cannot open throws before
        /// the try in ProcessFile, so no definition moves to a new row for it.
        /// </summary>
        internal void ForEachFileLoop(Progress progressWindow)
        {
            try
            {
                LicenseXMLFile file = new LicenseXMLFile("MED");
                bool isActivated = file.License.IsActivated;
                // Without activation, the loop stops after 20 files, counting failed ones too; the
                // 20th file is still processed before the message appears.
                int filesLimit = 20;

                int filesCounter = 0;
                foreach (string filename in Directory.GetFiles(sourceFolder))
                {
                    progressWindow.ShowInfo(Path.GetFileName(filename));
                    if (BreakProcessing)
                    {
                        break;
                    }

                    try
                    {
                        ProcessFile(filename);
                    }
                    catch { }

                    filesCounter++;
                    if (!isActivated && filesCounter >= filesLimit)
                    {
                        MessageBox.Show("Przekroczona liczba " + filesLimit.ToString() + " plików" + Environment.NewLine + "Aby usunąć to ograniczenie zarejestruj program.");
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Uwaga - mamy błąd (ForEachFileLoop):" + Environment.NewLine + err.Message);
                throw new Exception("Błąd otwarcia pliku");
            }
        }

        /// <summary>
        /// Fills the next row for one source file. Each definition writes to its EmptyRowNumber row
        /// and then moves down one row, so every file gets exactly one row even when a source sheet
        /// is missing.
        /// </summary>
        private void ProcessFile(string fileName)
        {
            Workbook wbSource = excelApp.Workbooks.Open(fileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                                                    Missing.Value, Missing.Value, Missing.Value);
            _Worksheet wsSource;
            _Worksheet wsWrite;
            bool isFirst = true;
            Range actualSourceCell;
            Range actualWriteCell;
            ExcelArith EAsource;
            ExcelArith EAwrite;

            int done = 0;
            try
            {
                foreach (TransferDef def in List)
                {
                    wsWrite = SelectWorksheetWrite(wbDestination, def.SheetTo);

                    switch (def.CellFrom)
                    {
                        case "{NR}":
                            // The number rises once per file, so all {NR} columns in a row share
                            // it. For example, if the maximum found was 7, this file gets 8 and
                            // the next gets 9.
                            if (isFirst)
                            {
                                maxUsedNumber++;
                                isFirst = false;
                            }
                            EAwrite = new ExcelArith(def.CellTo);
                            EAwrite.row = def.EmptyRowNumber;
                            actualWriteCell = wsWrite.Range[EAwrite.Address];
                            actualWriteCell.Value2 = maxUsedNumber;
                            break;

                        case "{PLIK}":
                            EAwrite = new ExcelArith(def.CellTo);
                            EAwrite.row = def.EmptyRowNumber;
                            actualWriteCell = wsWrite.Range[EAwrite.Address];
                            // The cell gets a link to the full source path, which is also its
                            // tooltip and shown text.
                            wsWrite.Hyperlinks.Add(actualWriteCell, fileName, Type.Missing, fileName, fileName);
                            break;

                        default:
                            wsSource = SelectWorksheetRead(wbSource, def.SheetFrom);
                            // With no matching source sheet, nothing is written, but the row still
                            // advances below.
                            if (wsSource != null)
                            {

                                EAsource = new ExcelArith(def.CellFrom);
                                EAwrite = new ExcelArith(def.CellTo);
                                EAwrite.row = def.EmptyRowNumber;
                                actualSourceCell = wsSource.Range[EAsource.Address];
                                actualWriteCell = wsWrite.Range[EAwrite.Address];
                                // Value2 holds dates as serial numbers, so copying the number
                                // format is what keeps them readable as dates in the destination.
                                actualWriteCell.NumberFormat = actualSourceCell.NumberFormat;
                                actualWriteCell.Value2 = actualSourceCell.Value2;
                            }
                            break;
                    }
                    def.EmptyRowNumber++;
                    done++;
                }
            }
            catch
            {
                // Definitions this file did not reach still move down one row, so all columns
                // stay on the same row for the next file.
                foreach (TransferDef def in List.Skip(done))
                {
                    def.EmptyRowNumber++;
                }
                throw;
            }
            finally
            {
                ((_Workbook)wbSource).Close(Missing.Value, Missing.Value, Missing.Value);
            }
        }

        /// <summary>
        /// In a workbook created during this run, deletes each sheet whose name matches no
        /// definition's SheetTo, ignoring case; Excel's default sheets go this way unless a
        /// definition uses them. Skipped entirely when dontRemove is set.
        /// </summary>
        internal void RemoveNotUsedWorksheets()
        {
            if (dontRemove) { return; }

            try
            {
                if (fileCreatedNow)
                {
                    TransferDef def;
                    foreach (Worksheet ws in wbDestination.Worksheets)
                    {
                        string str = ws.Name;
                        def = List.Where(x => x.SheetTo.ToUpper() == str.ToUpper()).FirstOrDefault();
                        if (def == null)
                        {
                            ws.Delete();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Uwaga - mamy błąd (RemoveNotUsedWorksheets):" + Environment.NewLine + err.Message);
                throw new Exception("Błąd otwarcia pliku");
            }
        }

        /// <summary>
        /// Saves the destination. With openAfterFinishing, it only shows Excel and leaves it
        /// running for the user. Otherwise it closes the destination, closes any other open
        /// workbook without saving, quits Excel, and then kills at most one EXCEL process, the one
        /// whose main window title equals this instance's caption.
        /// </summary>
        internal void SaveAndExit()
        {
            try
            {
                wbDestination.Save();
                if (openAfterFinishing)
                {
                    excelApp.Visible = true;
                }
                else
                {
                    ((_Workbook)wbDestination).Close(Missing.Value, Missing.Value, Missing.Value);
                    foreach (Workbook wb in excelApp.Workbooks)
                    {
                        ((_Workbook)wb).Close(false, Missing.Value, Missing.Value);
                    }
                    excelApp.Quit();

                    Process[] pr = Process.GetProcessesByName("EXCEL");
                    foreach (Process p in pr)
                    {
                        if (excelApp.Caption == p.MainWindowTitle)
                        {
                            p.Kill();
                            break;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Uwaga - mamy błąd (SaveAndExit):" + Environment.NewLine + err.Message);
                throw new Exception("Błąd otwarcia pliku");
            }
        }

        /// <summary>
        /// For each {NR} definition, reads its column from the CellTo row up to, but not including,
        /// EmptyRowNumber, and keeps the largest whole number found. It depends on
        /// SearchFreePosition having set EmptyRowNumber; with EmptyRowNumber at 0, the scan reads
        /// nothing and the maximum stays 0.
        /// </summary>
        internal void SearchMaxNumber()
        {
            try
            {
                maxUsedNumber = 0;
                IEnumerable<TransferDef> defs = List.Where(d => d.CellFrom == "{NR}");
                ExcelArith EAfrom;
                ExcelArith EAto;
                _Worksheet ws;
                Range range;

                int number;
                foreach (TransferDef def in defs)
                {
                    EAfrom = new ExcelArith(def.CellTo);
                    EAto = new ExcelArith(def.CellTo);
                    EAto.row = def.EmptyRowNumber;
                    ws = SelectWorksheetWrite(wbDestination, def.SheetTo);

                    // A header text in the CellTo row fails to parse and does not count, so
                    // numbering starts at 1 in a new sheet.
                    for (int i = EAfrom.row; i < EAto.row; i++)
                    {
                        EAfrom.row = i;
                        range = ws.Range[EAfrom.Address];
                        // Resetting number keeps a cell that fails to parse from lowering the
                        // maximum, since a failed TryParse sets number to 0.
                        number = maxUsedNumber;
                        if (range.Value2 != null)
                        {
                            int.TryParse(range.Value2.ToString(), out number);
                            if (number > maxUsedNumber)
                            {
                                maxUsedNumber = number;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show("Uwaga - mamy błąd (SearchMaxNumber):" + Environment.NewLine + err.Message);
                throw new Exception("Błąd otwarcia pliku");
            }
        }
    }
}
