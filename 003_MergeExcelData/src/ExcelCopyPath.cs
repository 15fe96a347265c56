using System;

namespace MergeExcelData
{
	/// <summary>
	/// Klasa przechowująca ścieżki do plików
	/// </summary>
    public class ExcelCopyPath
    {
		/// <summary>
		/// katalog/-i, z którego/-ych mają być skopiowane arkusze. Kilka katalogów rozdzielone średnikami ';'
		/// </summary>
        public String SourcePath { get; set; }

		/// <summary>
		/// plik docelowy
		/// </summary>
        public String DestinationFile { get; set; }
		
		/// <summary>
		/// flaga czy przy nadpisywaniu skorzystać z opcji nadpisywania
		/// </summary>
		public Boolean Overwrite { get; set; }
		
		/// <summary>
		/// flaga czy po zakończeniu łączenia otworzyć plik docelowy
		/// </summary>
		public Boolean OpenAfterFinishing { get; set; }
		
		/// <summary>
		/// flaga czy po zakończeniu łączenia wyświetlić zawartość pliku docelowego
		/// </summary>
		public Boolean ShowWindow { get; set; }

		/// <summary>
		/// Saved and loaded as "DontRemove" and handed on to TransferDefList.dontRemove: the unused
		/// default sheets of a new destination workbook are kept.
		/// </summary>
		public Boolean DontRemove { get; set; }

		/// <summary>
		/// Konstruktor
		/// </summary>
        public ExcelCopyPath()
        {
        }

		/// <param name="sourcePath">ścieżka źródłowaa kopiowania arkuszy</param>
		/// <param name="destinationFile">plik docelowy kopiowania arkuszy</param>
		/// <param name="overwrite">flaga nadpisywania plików docelowych</param>
		/// <param name="openAfterFinishing">flaga otwierania pliku docelowego po jego wygenerowaniu</param>
		/// <param name="showWindow">flaga wyświetlania pliku docelowego w czasie jego generowanie</param>
		/// <param name="dontRemove">flaga usuwania plików od których nie ma uprawnienia do odczytu i zapisu</param>
        public ExcelCopyPath(String sourcePath, String destinationFile, Boolean overwrite, Boolean openAfterFinishing, Boolean showWindow, Boolean dontRemove)
        {
            this.SourcePath = sourcePath;
            this.DestinationFile = destinationFile;
            this.Overwrite = overwrite;
            this.OpenAfterFinishing = openAfterFinishing;
            this.ShowWindow = showWindow;
			this.DontRemove = dontRemove;
        }
    }
}
