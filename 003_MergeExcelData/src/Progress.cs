using System;
using System.Windows.Forms;

namespace MergeExcelData
{
    /// <summary>
    /// Okno jednego przebiegu kopiowania. Kroki TransferDefList idą w kolejności z jej opisów;
    /// po końcu okno zamyka się samo, więc następny plik z wiersza poleceń może ruszyć.
    /// </summary>
    public partial class Progress : Form
    {
        private TransferDefList defList;

        public Progress(TransferDefList defList)
        {
            this.defList = defList;
            InitializeComponent();
        }

        private void Progress_Shown(object sender, EventArgs e)
        {
            try
            {
                defList.OpenExcel();
                defList.WriteHeaderInfo();
                defList.SearchFreePosition();
                defList.SearchMaxNumber();
                defList.ForEachFileLoop(this);
                defList.RemoveNotUsedWorksheets();
                defList.SaveAndExit();
            }
            catch
            {
                // Każdy krok pokazał już swój komunikat o błędzie.
            }
            Close();
        }

        /// <summary>
        /// Pokazuje nazwę przetwarzanego pliku i obsługuje zdarzenia okna, żeby działał przycisk
        /// przerwania.
        /// </summary>
        public void ShowInfo(string info)
        {
            lblInfo.Text = info;
            Application.DoEvents();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            defList.BreakProcessing = true;
        }
    }
}
