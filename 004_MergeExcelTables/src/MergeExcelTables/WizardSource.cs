/*
 * First step, which edits where the shared MergeDefinition reads its source data: the folder, the
 * file mask, all sheets or a named list, and the header row. Load copies the definition into the
 * controls and SaveChanges copies them back. Next saves before asking the parent StartForm to open
 * the destination step with the same object. Cancel closes the parent without saving.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MergeExcelTables
{
    /// <summary>
    /// Krok 1: katalog i maska plików źródłowych, arkusze (wszystkie albo lista nazw) i nagłówek.
    /// </summary>
    public partial class WizardSource : Form
    {
        private int maxWindowNo;
        private int windowNumber;

        public MergeDefinition mergeDefinition;
        private StartForm parent;
        public WizardSource(MergeDefinition mergeDefinition, int maxWindowNo, int windowNumber, StartForm parent)
        {
            this.mergeDefinition = mergeDefinition;
            this.maxWindowNo = maxWindowNo;
            this.windowNumber = windowNumber;
            this.parent = parent;

            InitializeComponent();
        }

        private void WizardSource_Load(object sender, EventArgs e)
        {
            btnBack.Enabled = windowNumber != 1;
            btnNext.Enabled = windowNumber != maxWindowNo;

            txtFolder.Text = mergeDefinition.SrcFolder;
            txtFileMask.Text = mergeDefinition.SrcFileMask;
            rbAllSheets.Checked = mergeDefinition.SrcAllSheets;
            rbSelectedSheets.Checked = !mergeDefinition.SrcAllSheets;
            txtSheetList.Lines = mergeDefinition.SrcSheetList.ToArray();
            cbHeader.Checked = mergeDefinition.SrcHasHeader;
            // The designer limits this control to 1..1048576, so a stored header number outside
            // that range makes the Value setter throw.
            numHeaderNumber.Value = mergeDefinition.SrcHeaderNumber;
            // Set directly so the list's state does not depend on which CheckedChanged events fire
            // while the radio buttons are loaded.
            txtSheetList.Enabled = rbSelectedSheets.Checked;

            lblStep.Text = "Krok " + windowNumber + "/" + maxWindowNo;
        }

        private void SaveChanges()
        {
            mergeDefinition.SrcFolder = txtFolder.Text;
            mergeDefinition.SrcFileMask = txtFileMask.Text;
            mergeDefinition.SrcAllSheets = rbAllSheets.Checked;
            // Lines are trimmed and blank ones dropped, so "  Dane ", "" and "Arkusz2" become
            // ["Dane", "Arkusz2"]. The list is stored even when all sheets are chosen.
            mergeDefinition.SrcSheetList = txtSheetList.Lines.Select(s => s.Trim()).Where(s => s != "").ToList();
            mergeDefinition.SrcHasHeader = cbHeader.Checked;
            mergeDefinition.SrcHeaderNumber = (int)numHeaderNumber.Value;
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = txtFolder.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFolder.Text = dialog.SelectedPath;
            }
        }

        private void rbAllSheets_CheckedChanged(object sender, EventArgs e)
        {
            txtSheetList.Enabled = rbSelectedSheets.Checked;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SaveChanges();
            parent.StartWizardDestination(mergeDefinition);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            parent.Close();
        }
    }
}
