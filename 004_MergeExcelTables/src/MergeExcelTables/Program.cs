/*
 * Chooses the startup mode from the command-line arguments while a splash form is shown. "/e"
 * followed by a path opens that merge definition in the StartForm editor. Any other existing path
 * runs the merge in a Progress dialog. With no arguments, an empty definition is opened in the
 * editor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MergeExcelTables
{
	public enum PostExecActionEnum { Nothing, Delete, Move };

	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.DoEvents();

			Splash splash = new Splash();
			splash.Show();
			splash.Refresh();

			bool openEditor = true;
			string filename = "";

			// Arguments are read in order; a path that does not exist is skipped, and the first
			// "/e" or existing file ends Main.
			for (int i = 0; i < args.Count(); i++)
			{
				if (args[i] == "/e")
				{
					// Takes the argument that follows "/e" as the path; when "/e" is the last
					// argument, only an error is shown.
					i++;
					if (args.Count() > i)
					{
						filename = args[i];
						if (!File.Exists(filename))
						{
							MessageBox.Show("Plik " + filename + " nie istnieje.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						MergeDefinition md;
						try
						{
							md = MergeDefinition.Open(filename);
						}
						catch 
						{
							MessageBox.Show("Plik " + filename + " nie jest poprawny.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
						// Only reading the file is guarded here; errors inside the editor are not taken
						// for a bad file.
						Application.Run(new StartForm(md, splash));
					}
					else
					{
						MessageBox.Show("Podaj nazwę pliku do edycji.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return;
				}
				// Once a plain argument has been seen, the empty editor is no longer opened, so if
				// every such path is missing, nothing starts.
				openEditor = false;
				filename = args[i];
				if (File.Exists(filename))
				{
					try
					{
						MergeDefinition md = MergeDefinition.Open(filename);
						DALDAZA.LicenseXMLFile licenseFile = new DALDAZA.LicenseXMLFile("MED");
						if (!licenseFile.License.FullVersion)
						{
							MessageBox.Show("Minął okres próbny programu.\nTeraz można scalać maksymalnie 3 pliki.",
								"Uwaga!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						splash.Close();
						// The full-version flag from the license is handed to Progress along with
						// the definition.
						Progress progressForm = new Progress(md,licenseFile.License.FullVersion);
						progressForm.ShowDialog();
					}
					catch (Exception ex)
					{
						MessageBox.Show("Niepoprawny format pliku!"+Environment.NewLine+ ex.Message, "Uwaga");
					}
					return;
				}
			}
			if (openEditor)
			{
				MergeDefinition mdd = new MergeDefinition();
				Application.Run(new StartForm(mdd, splash));
			}
		}
	}
}
