/*
 * Merges a folder of Excel files into one destination workbook by driving a single Excel instance
 * through COM, and then cleans up the source files. State is shared through static fields.
 * OpenExcel starts excelApp and opens or creates wbDestination. ProcessFiles opens each matching
 * source file in that same instance and records the files it finished in mergedFiles. SaveAndExit
 * saves wbDestination and either leaves Excel running or shuts it down. Finalize deletes or moves
 * only the files in mergedFiles. Every public step logs progress into mergeDefinition.TmpActions
 * and, on failure, sets TmpHaveError and TmpErrorMessage before throwing a new Exception that
 * carries a fixed Polish message.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;

using System.Threading;
using System.Globalization;

using Microsoft.Office.Interop.Excel;

namespace MergeExcelTables
{
    public partial class MyExcel
    {
        #region variables
        /// <summary>
        /// Single Excel instance shared by every method here; OpenExcel sets it and CloseExcelForce
        /// clears it to null.
        /// </summary>
        private static Microsoft.Office.Interop.Excel.Application excelApp;
        /// <summary>
        /// Destination workbook kept open across the whole merge so that source data can be written
        /// into it and saved at the end.
        /// </summary>
        private static Microsoft.Office.Interop.Excel.Workbook wbDestination;
        // pliki scalone w ostatnim przebiegu; tylko je Finalize usuwa lub przenosi
        private static List<String> mergedFiles = new List<String>();

        // do zmiany kultury
        private static CultureInfo oldCI;
        #endregion

        #region OpenExcel
        /// <summary>
        /// Starts Excel and leaves wbDestination open on the file named by TmpDestinationFileName,
        /// creating that file if it does not yet exist.
        /// </summary>
        public static void OpenExcel(MergeDefinition mergeDefinition)
        {
            try
            {
                mergeDefinition.TmpActions.Add("Uruchamianie excela");
                // utworzenie obiektu excel
                excelApp = new Microsoft.Office.Interop.Excel.Application();
                mergeDefinition.TmpActions.Add("Uruchomiony excel");
                // Events and alerts are switched off so that workbook event code and confirmation
                // dialogs cannot interrupt the automated run; Finalize switches them back on when
                // the result is shown.
                excelApp.Visible = mergeDefinition.InternalShowExcelWindows;
                excelApp.EnableEvents = false;
                excelApp.DisplayAlerts = false;

                // Must run before the name is logged and used, because every branch below reads
                // TmpDestinationFileName.
                mergeDefinition.GetTmpDestinationFileName();
                mergeDefinition.TmpActions.Add("Nazwa pliku " + mergeDefinition.TmpDestinationFileName);

                // usun plik jeżeli ma być nadpisany
                if (mergeDefinition.DestOverwrite == true &&  File.Exists(mergeDefinition.TmpDestinationFileName))
                {
                    mergeDefinition.TmpActions.Add("Plik istnieje, trzeba go usunąć.");
                    File.Delete(mergeDefinition.TmpDestinationFileName);
                    mergeDefinition.TmpActions.Add("Plik usunięty");

                    // tworzymy plik
                    mergeDefinition.TmpActions.Add("Tworzenie nowego skoroszytu");
                    wbDestination = excelApp.Workbooks.Add();
                    // Saved with exclusive access so that the new file exists on disk before it is
                    // used as the merge target.
                    wbDestination.SaveAs(mergeDefinition.TmpDestinationFileName, AccessMode: XlSaveAsAccessMode.xlExclusive);
                    mergeDefinition.TmpActions.Add("Skoroszyt zapisany");
                }


                // plik istnieje to otwórz
                if (File.Exists(mergeDefinition.TmpDestinationFileName))
                {
                    mergeDefinition.TmpActions.Add("Plik istnieje, będę do niego dopisywał");
                    wbDestination = excelApp.Workbooks.Open(mergeDefinition.TmpDestinationFileName);
                    mergeDefinition.TmpActions.Add("Plik otwarty");
                    wbDestination.Save();
                }
                else // plik nie istnieje utwórz go
                {
                    // tworzymy plik
                    mergeDefinition.TmpActions.Add("Tworzenie nowego skoroszytu");
                    wbDestination = excelApp.Workbooks.Add();
                    wbDestination.SaveAs(mergeDefinition.TmpDestinationFileName, AccessMode: XlSaveAsAccessMode.xlExclusive);
                    mergeDefinition.TmpActions.Add("Skoroszyt zapisany");
                }

            }
            catch (Exception ex)
            {
                mergeDefinition.TmpHaveError = true;
                mergeDefinition.TmpErrorMessage = ex.Message;
                // Only the message text of the original exception goes into the log; the caller
                // receives a new Exception with a fixed message.
                mergeDefinition.TmpActions.Add("BŁĄD: " + ex.Message);
                // wyrzuć wyjątek
                throw new Exception(@"Błąd otwarcia pliku");
            }
        }
        #endregion


        #region ProcessFiles
        /// <summary>
        /// Opens each source file in turn, hands it to ProcessWorkbook, and closes it again without
        /// saving.
        /// </summary>
        public static void ProcessFiles(MergeDefinition mergeDefinition, Progress progressWindow)
        {
            try
            {
                mergeDefinition.TmpActions.Add("Listowanie plików w " + mergeDefinition.SrcFolder);
                // The file list is taken once, when processing starts. Finalize deletes or moves
                // only the files merged here, so files added in between, or left after a licence
                // stop or a stop request, stay where they are.
                String[] files = Directory.GetFiles(mergeDefinition.SrcFolder, mergeDefinition.SrcFileMask);
                mergedFiles.Clear();

                int countFiles = 0;
                Microsoft.Office.Interop.Excel.Workbook wb;
                foreach (String file in files)
                {
                    progressWindow.ShowInfo("Przetwarzanie " + Path.GetFileName(file));
                    mergeDefinition.TmpActions.Add("Przetwarzanie pliku: " + file);
                    mergeDefinition.TmpActions.Add("Otwarcie skoroszytu");
                    wb = excelApp.Workbooks.Open(file);
                    ProcessWorkbook(mergeDefinition, wb);
                    mergeDefinition.TmpActions.Add("Zamykanie skoroszytu");
                    // Passing false discards any changes made to the source workbook, so source
                    // files on disk are never modified.
                    wb.Close(false);
                    mergeDefinition.TmpActions.Add("Skoroszyt zamknięty");
                    // A file is recorded only after it has been processed and closed, so a file
                    // whose processing threw an exception never reaches mergedFiles.
                    mergedFiles.Add(file);

                    countFiles += 1;
                    // Without a full licence the loop stops once three files have been merged. The
                    // third file is still processed and recorded before the break, so mergedFiles
                    // holds exactly three entries.
                    if (progressWindow.fullVersion == false && countFiles >= 3)
                    {
                        mergeDefinition.TmpActions.Add("SCALANIE PRZERWANE ZE WZGLĘDU NA BRAK LICENCJI");
                        break;
                    }

                    // The stop request is checked only between files, so a file that is already
                    // being processed always finishes first.
                    if (mergeDefinition.TmpStopProcessing == true)
                    {
                        break;
                    }

                }


            }
            catch (Exception ex)
            {
                mergeDefinition.TmpHaveError = true;
                mergeDefinition.TmpErrorMessage = ex.Message;
                mergeDefinition.TmpActions.Add("BŁĄD: " + ex.Message);
                // wyrzuć wyjątek
                throw new Exception("Błąd podczas importowania danych z plików źródłowych: \n\n" + ex.Message);
            }
        }


        /// <summary>
        /// Walks every sheet of one source workbook and passes the selected sheets, together with
        /// their workbook, to ProcessWorkSheet.
        /// </summary>
        private static void ProcessWorkbook(MergeDefinition mergeDefinition, Microsoft.Office.Interop.Excel.Workbook wb)
        {

            foreach (Microsoft.Office.Interop.Excel.Worksheet ws in wb.Worksheets)
            {
                // A sheet is taken when SrcAllSheets is set or when its name matches an entry in
                // SrcSheetList, ignoring case; for example, a list entry "dane" selects a sheet
                // named "Dane".
                if (mergeDefinition.SrcAllSheets == true || mergeDefinition.SrcSheetList.Any(s => s.Equals(ws.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    mergeDefinition.TmpActions.Add("Przetwarzam arkusz " + ws.Name);
                    ProcessWorkSheet(mergeDefinition, wb, ws);
                }
                else
                {
                    mergeDefinition.TmpActions.Add("Opuszczam arkusz " + ws.Name);
                }

            }
        }

        /// <summary>
        /// Returns the first sheet whose name matches ignoring case, by comparing upper-cased
        /// names, or null when no sheet matches.
        /// </summary>
        private static Worksheet FindWorkSheetByName(Microsoft.Office.Interop.Excel.Workbook workBook, string name)
        {
            foreach (Worksheet ws in workBook.Worksheets)
            {
                if (ws.Name.ToUpper() == name.ToUpper())
                {
                    return ws;
                }
            }
            return null;
        }
        #endregion


        #region SaveAndExit
        /// <summary>
        /// Metoda zapisuje zmiany w pliku wynikowym i w zależności czy ma być wyświetlony
        /// wyświetla lub zamyka excela.
        /// </summary>
        /// <param name="mergeDefinition"></param>
        public static void SaveAndExit(MergeDefinition mergeDefinition)
        {
            try
            {
                wbDestination.Save();

                if (mergeDefinition.PostOpenDestination == true)
                {
                    excelApp.Visible = true;
                }
                else
                {
                    CloseExcelForce();
                }

            }
            catch (Exception ex)
            {
                mergeDefinition.TmpHaveError = true;
                mergeDefinition.TmpErrorMessage = ex.Message;
                mergeDefinition.TmpActions.Add("BŁĄD: " + ex.Message);
                // wyrzuć wyjątek
                throw new Exception(@"Błąd podczas kończenia importu.");
            }
        }


        /// <summary>
        /// Closes every open workbook, quits Excel, and then kills the EXCEL process that belongs
        /// to this session.
        /// </summary>
        private static void CloseExcelForce()
        {
            // zapisz tytuł głównego okna (wszystkie pozostałe powinny się zamknąć
            string excelWindowName = excelApp.Caption;

            // zamknij skoroszyt docelowy
            wbDestination.Close();

            // zamknij wszystkie skoroszyty z sesji excela
            foreach (Microsoft.Office.Interop.Excel.Workbook wb in excelApp.Workbooks)
            {
                wb.Close(false);
            }

            // to samo raz jeszcze
            foreach (Microsoft.Office.Interop.Excel.Workbook wb in excelApp.Workbooks)
            {
                wb.Close(0);
            }
            // zamknij program excel
            excelApp.Quit();

            // kill the process based on its window title
            foreach (var process in Process.GetProcessesByName("EXCEL"))
            {
                // A process matches when its main window title equals the saved caption or is
                // empty, which is the case for a hidden instance; only the first matching process
                // is killed.
                if (excelWindowName == process.MainWindowTitle || process.MainWindowTitle == "")
                {
                    process.Kill();
                    break;
                }
            }

            // After this, excelApp is unusable until OpenExcel runs again. SaveAndExit reaches
            // this line only when PostOpenDestination is false, and Finalize touches excelApp only
            // when it is true.
            excelApp = null;

        }


        #endregion SaveAndExit

        #region GetAddress, GetExcelColumnName
        /// <summary>
        /// Builds an A1-style reference from 1-based numbers; for example, column 3 and row 5 give
        /// "C5".
        /// </summary>
        private static String GetAddress(int columNo, int rowNo)
        {
            String columnName = GetExcelColumnName(columNo);
            return columnName + rowNo.ToString();
        }

        /// <summary>
        /// Converts a 1-based column number to letters in bijective base 26. For 28, the modulo is
        /// (27 % 26) = 1, giving "B", and the dividend becomes (28 - 1) / 26 = 1. That then gives
        /// modulo 0, "A", and the result is "AB". For 26 the result is "Z". Zero or negative input
        /// returns an empty string.
        /// </summary>
        private static String GetExcelColumnName(Int32 columnNumber)
        {
            Int32 dividend = columnNumber;
            String columnName = String.Empty;
            Int32 modulo;

            while (dividend > 0)
            {
                modulo = (dividend - 1) % 26;
                // The offset 65 is the character code of 'A', so a modulo of 0 to 25 maps to the
                // letters A to Z, and each new letter is prepended.
                columnName = Convert.ToChar(65 + modulo).ToString() + columnName;
                dividend = (dividend - modulo) / 26;
            }
            return columnName;
        }
        #endregion GetAddress and GetExcelColumnName


        #region Finalize
        /// <summary>
        /// Applies PostExecAction only to the files recorded in mergedFiles by the last
        /// ProcessFiles run, so it depends on that run having happened first.
        /// </summary>
        internal static void Finalize(MergeDefinition mergeDefinition)
        {
            try
            {
                if (mergeDefinition.PostExecAction == PostExecActionEnum.Nothing)
                {
                    // nie ma nic do roboty
                    mergeDefinition.TmpActions.Add("Pliki źródłowe pozostają w oryginalnej lokalizacji.");
                    return;
                }
                else if (mergeDefinition.PostExecAction == PostExecActionEnum.Delete)
                {
                    // usuwam pliki źródłowe
                    mergeDefinition.TmpActions.Add("Usuwanie plików z " + mergeDefinition.SrcFolder);
                    foreach (String file in mergedFiles)
                    {
                        File.Delete(file);
                        mergeDefinition.TmpActions.Add("Usuwanie pliku: " + file);
                    }
                }
                else if (mergeDefinition.PostExecAction == PostExecActionEnum.Move)
                {
                    // przerzucam pliki źródłowe
                    // tworzę folder jeżeli nie istnieje
                    string pathOfFolder = mergeDefinition.PostFolderPath;
                    if (!Directory.Exists(pathOfFolder))
                    {
                        mergeDefinition.TmpActions.Add("Tworzenie katalogu " + pathOfFolder);
                        Directory.CreateDirectory(pathOfFolder);
                    }
                    else
                    {
                        mergeDefinition.TmpActions.Add("Folder " + pathOfFolder + " istnieje.");
                    }

                    if (mergeDefinition.PostAddDate == true)
                    {
                        // utwórz katalog nazwa to data formatowana yyyy-MM-dd_HH_mm_ss
                        string datetimeFolderName = System.DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss");
                        pathOfFolder = Path.Combine(pathOfFolder, datetimeFolderName);
                        mergeDefinition.TmpActions.Add("Tworzenie katalogu " + pathOfFolder);
                        Directory.CreateDirectory(pathOfFolder);
                    }

                    // teraz przenoszę
                    mergeDefinition.TmpActions.Add("Listowanie plików w " + mergeDefinition.SrcFolder);
                    foreach (String file in mergedFiles)
                    {
                        String newDestFullFileName = Path.Combine(pathOfFolder, Path.GetFileName(file));
                        mergeDefinition.TmpActions.Add("Przenoszę " + file + " do " + newDestFullFileName);
                        // jeżeli plik istnieje w folderze docelowym to usuń go
                        if (File.Exists(newDestFullFileName) == true)
                        {
                            mergeDefinition.TmpActions.Add("Plik " + newDestFullFileName + " istnieje. Usuwam go.");
                            File.Delete(newDestFullFileName);
                        }
                        File.Move(file, newDestFullFileName);

                    }
                }
            }
            catch (Exception ex)
            {
                mergeDefinition.TmpHaveError = true;
                mergeDefinition.TmpErrorMessage = ex.Message;
                mergeDefinition.TmpActions.Add("BŁĄD: " + ex.Message);
                // wyrzuć wyjątek
                throw new Exception(@"Błąd podczas kończenia importu.");
            }

            // This block sits outside the try. It is reached only when the Delete or Move branch
            // finishes without error, because the Nothing branch returns earlier.
            if (mergeDefinition.PostOpenDestination == true)
            {
                mergeDefinition.TmpActions.Add("Wyświetlenie skoroszytu ze scalonymi danymi.");
                // wyświetl plik exce
                excelApp.EnableEvents = true;
                excelApp.Visible = true;
                excelApp.DisplayAlerts = true;
            }
        }
        #endregion Finalize

        #region zmiana kultury
        /// <summary>
        /// Ustaw currentculture na globalizację US
        /// </summary>
        public static void SetNewCurrentCulture()
        {
            // The previous culture is saved so that ResetCurrentCulture can restore it.
            // SetNewCurrentCulture must therefore run first on the same thread, since oldCI is
            // assigned only here.
            oldCI = Thread.CurrentThread.CurrentCulture;
            // dzięki temu w komórki nie pogina się format daty i czasu
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        /// <summary>
        /// zresetuj currnetculture do oryginalnych ustawień
        /// </summary>
        public static void ResetCurrentCulture()
        {
            // Restores whatever culture SetNewCurrentCulture saved; before any such call, oldCI is
            // still null.
            Thread.CurrentThread.CurrentCulture = oldCI;
        }
        #endregion
    }
}
