/*
 * Reads the command line and picks one of three modes. With no arguments it opens the editor
 * window empty. With "/e" followed by a path it loads that XML configuration into the editor.
 * Otherwise each argument is treated as a configuration file and run, one after another, in a
 * progress dialog. Each configuration is read into ExcelCopyDefXMLList, whose paths, flags and
 * copy definitions are copied field by field into a TransferDefList for the Progress form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms.VisualStyles;
using System.Windows;

namespace MergeExcelData
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Stays true only when args is empty, because any argument clears it; in that case the
            // loop body never runs and the editor opens with no file.
            bool OpenWindow = true;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            for (int i = 0; i < args.Count(); i++)
            {
                
                OpenWindow = false;
                if(args[i] == "/e")
                {
                    // Moves past the switch so that args[i] is the path: for args {"/e", "a.xml"},
                    // i goes from 0 to 1. The bounds check below catches a trailing "/e" with
                    // nothing after it.
                    i = i + 1;
                    if (args.Count() > i)
                    {
                        string fileToEdit = args[i];

                        if(!File.Exists(fileToEdit))
                        {
                            MessageBox.Show("Plik " + fileToEdit + " nie istnieje.", "Błąd",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        try
                        {
                            ExcelCopyDefXMLList edf = new ExcelCopyDefXMLList();
                            edf.ConfigurationFileName = fileToEdit;
                            edf.ReadXMLFromFile();
                            Application.Run(new MainForm(edf));
                        }
                        catch
                        {
                            MessageBox.Show("Plik " + fileToEdit + " nie jest poprawny.", "Błąd",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                        MessageBox.Show("Podaj nazwę pliku do edycji.", "Błąd",
                                                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Ends Main after any "/e" handling, so arguments after the edited file are
                    // ignored, while files listed before "/e" have already been run.
                    return;
                }
                else
                {
                    string file = args[i];

                    // A path that does not exist is skipped without a message, and the loop moves
                    // on to the next argument.
                    if (File.Exists(file))
                    {
                        try
                        {
                            ExcelCopyDefXMLList edf = new ExcelCopyDefXMLList();
                            edf.ConfigurationFileName = file;
                            edf.ReadXMLFromFile();
                            TransferDefList defList = new TransferDefList();
                            defList.destinationFile = edf.excelCopyPath.DestinationFile;
                            defList.sourceFolder = edf.excelCopyPath.SourcePath;
                            defList.overwrite = edf.excelCopyPath.Overwrite;
                            defList.openAfterFinishing = edf.excelCopyPath.OpenAfterFinishing;
                            defList.showWindow = edf.excelCopyPath.ShowWindow;
                            defList.dontRemove = edf.excelCopyPath.DontRemove;
                            // Each definition becomes one TransferDef with its source sheet and
                            // cell, destination sheet and cell, and description, added in file
                            // order.
                            foreach (ExcelCopyDef tdef in edf.list)
                            {
                                TransferDef td =
                                    new TransferDef(
                                        tdef.SheetFrom,
                                        tdef.CellFrom,
                                        tdef.SheetTo,
                                        tdef.CellTo,
                                        tdef.Description);

                                defList.List.Add(td);
                            }
                            // The window is shown modally, so the next file starts only after this
                            // one's window is closed; it is disposed then.
                            using (Progress form = new Progress(defList))
                            {
                                form.ShowDialog();
                            }

                        }
                        catch (Exception e)
                        {
                            // A file that fails to load or convert reports the exception text, and
                            // the loop continues with the next argument.
                            MessageBox.Show("Niepoprawny format pliku!" + System.Environment.NewLine + e.Message, "Uwaga");
                        }
                    }
                }
            }

            if(OpenWindow)
                Application.Run(new MainForm());
        }
    }
}
