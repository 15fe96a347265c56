/*
 * Runs one merge when the form is first shown. After an optional confirmation, the MyExcel steps
 * run in a fixed order between setting and resetting the culture: open, process files, save and
 * exit, finalize. The form then shows any error, the report and the final message. It passes
 * itself to ProcessFiles, so ShowInfo can update the label during the run. btnStop requests a stop
 * while the merge runs and closes the form after it has finished.
 */
using System;
using System.Windows.Forms;

namespace MergeExcelTables
{
    /// <summary>
    /// Okno jednego scalania: pyta przed startem (PostAskBeforeStarting), wykonuje kroki MyExcel,
    /// pokazuje błąd, raport (PostShowReport) i komunikat końcowy (PostShowMessage).
    /// Bez raportu zamyka się samo.
    /// </summary>
    public partial class Progress : Form
    {
        private MergeDefinition mergeDefinition;
        public bool fullVersion;
        /// <summary>
        /// Switches btnStop from a stop request to closing the form.
        /// </summary>
        private bool finished = false;

        public Progress(MergeDefinition mergeDefinition, bool fullVersion)
        {
            this.mergeDefinition = mergeDefinition;
            this.fullVersion = fullVersion;
            InitializeComponent();
        }

        private void Progress_Shown(object sender, EventArgs e)
        {
            // Declining closes the form before Excel is opened or any start time is recorded.
            if (mergeDefinition.PostAskBeforeStarting &&
                MessageBox.Show("Czy rozpocząć scalanie plików z katalogu " + mergeDefinition.SrcFolder + "?", "Scalanie",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                Close();
                return;
            }

            mergeDefinition.TmpStartTime = DateTime.Now;
            MyExcel.SetNewCurrentCulture();
            // A throwing step skips the steps after it; the exception is swallowed, and the error
            // shown afterwards comes only from TmpHaveError and TmpErrorMessage.
            try
            {
                MyExcel.OpenExcel(mergeDefinition);
                MyExcel.ProcessFiles(mergeDefinition, this);
                MyExcel.SaveAndExit(mergeDefinition);
                MyExcel.Finalize(mergeDefinition);
            }
            catch
            {
                // Przyczyna jest w TmpErrorMessage.
            }
            finally
            {
                // The culture is reset in finally, so it is restored even when a step throws.
                MyExcel.ResetCurrentCulture();
            }
            mergeDefinition.TmpStopTime = DateTime.Now;
            finished = true;
            btnStop.Text = "Zamknij";

            if (mergeDefinition.TmpHaveError)
            {
                MessageBox.Show("Błąd podczas scalania:\n" + mergeDefinition.TmpErrorMessage, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (mergeDefinition.PostShowReport)
            {
                lblInfo.Text = "Raport scalania:";
                txtReport.Lines = mergeDefinition.TmpActions.ToArray();
                txtReport.Visible = true;
            }
            if (mergeDefinition.PostShowMessage)
            {
                MessageBox.Show("Scalanie zakończone.\nCzas: " + (mergeDefinition.TmpStopTime - mergeDefinition.TmpStartTime).ToString(@"hh\:mm\:ss"),
                    "Scalanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // With a report shown, the form stays open until the button, now labeled "Zamknij", is
            // clicked.
            if (!mergeDefinition.PostShowReport)
            {
                Close();
            }
        }

        public void ShowInfo(string info)
        {
            lblInfo.Text = info;
            // DoEvents processes pending messages, so the label repaints and stop clicks are
            // handled while the merge blocks the UI thread.
            Application.DoEvents();
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            if (finished)
            {
                Close();
            }
            else
            {
                // This only sets a flag; the merge stops only where the processing steps check it.
                mergeDefinition.TmpStopProcessing = true;
            }
        }
    }
}
