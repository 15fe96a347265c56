/*
 * Second wizard step, where the user sets where merged data is written: target file path, the
 * add-date flag, overwrite or append, and single or multiple sheets. For a single sheet it also
 * takes the sheet name and the header row. Load copies these values from the shared
 * MergeDefinition into the controls. SaveChanges copies them back before Back or Next hands the
 * same definition to the parent StartForm, which opens the neighbouring step. Cancel closes the
 * parent without saving.
 */
using System;
using System.Windows.Forms;

namespace MergeExcelTables
{
    public partial class WizardDestination : Form
    {
        /// <summary>
        /// Total step count; together with windowNumber, this step's 1-based position, it is used
        /// only to enable the navigation buttons and build the step label.
        /// </summary>
        private int maxWindowNo;
        private int windowNumber;

        public MergeDefinition mergeDefinition;
        /// <summary>
        /// Owning StartForm, used to open the neighbouring step and to close the whole wizard on
        /// Cancel.
        /// </summary>
        private StartForm parent;
        public WizardDestination(MergeDefinition mergeDefinition, int maxWindowNo, int windowNumber, StartForm parent)
        {
            this.mergeDefinition = mergeDefinition;
            this.maxWindowNo = maxWindowNo;
            this.windowNumber = windowNumber;
            this.parent = parent;

            InitializeComponent();
        }

        /// <summary>
        /// Lets the user pick a destination file. CheckFileExists is false, so a name for a file
        /// that does not exist yet is accepted, and a name typed without an extension gets .xlsx
        /// added. The dialog opens on the current path, and the text box changes only when the user
        /// confirms with OK.
        /// </summary>
        private void btnSelectFIle_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = txtPath.Text;
            dialog.CheckFileExists = false;
            dialog.AddExtension = true;
            dialog.DefaultExt = "xlsx";
            dialog.Filter = "Excel 2007 i nowsze|*.xlsx|Excel 2003|*.xls|Wszystkie pliki|*.*";
            dialog.FilterIndex = 0;

            DialogResult result = dialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                txtPath.Text = dialog.FileName;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // With windowNumber 2 and maxWindowNo 5, neither test matches and both navigation
            // buttons stay enabled.
            if (windowNumber == 1)
            {
                btnBack.Enabled = false;
            }
            if (windowNumber == maxWindowNo)
            {
                btnNext.Enabled = false;
            }

            txtPath.Text = mergeDefinition.DestPath;
            cbAddDate.Checked = mergeDefinition.DestAddDate;
            rbOverwrite.Checked = mergeDefinition.DestOverwrite;
            // Each radio pair is set to opposite values, so exactly one button of each pair is
            // checked whatever the stored flag is.
            rbAppend.Checked = !mergeDefinition.DestOverwrite;
            rbSingleSheet.Checked = mergeDefinition.DestSingleSheet;
            rbMultipleSheets.Checked = !mergeDefinition.DestSingleSheet;
            txtSheetName.Text = mergeDefinition.DestSheetName;
            cbHeader.Checked = mergeDefinition.DestHasHeader;
            // NumericUpDown throws ArgumentOutOfRangeException if the stored header number is
            // outside its 1..16384 range.
            numHeaderNumber.Value = mergeDefinition.DestHeaderNumber;
            // Brings the sheet-name panel in line with the radio buttons just loaded.
            SetUpWindow();

            // For step 2 of 5 this reads "Krok 2/5".
            lblStep.Text = "Krok " + windowNumber + "/" + maxWindowNo;
        }

        /// <summary>
        /// Shows the sheet-name and header settings only when a single sheet is chosen. Both radio
        /// buttons' CheckedChanged handlers call this, so it runs whichever one flips.
        /// </summary>
        private void SetUpWindow()
        {
            if (rbSingleSheet.Checked)
            {
                pnlSheetName.Visible = true;
            }
            else
            {
                pnlSheetName.Visible = false;
            }
        }


        /// <summary>
        /// Saves edits before handing the definition to StartWizardSource, so coming back to this
        /// step later shows them; the form then closes itself.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            SaveChanges();
            parent.StartWizardSource(mergeDefinition);
            Close();
        }

        /// <summary>
        /// Copies every control back into the shared definition, converting the header number from
        /// decimal to int. The sheet name and header values are saved even when multiple sheets are
        /// chosen and their panel is hidden.
        /// </summary>
        private void SaveChanges()
        {
            mergeDefinition.DestAddDate = cbAddDate.Checked;
            mergeDefinition.DestOverwrite = rbOverwrite.Checked;
            mergeDefinition.DestPath = txtPath.Text;
            mergeDefinition.DestSheetName = txtSheetName.Text;
            mergeDefinition.DestSingleSheet = rbSingleSheet.Checked;
            mergeDefinition.DestHasHeader = cbHeader.Checked;
            mergeDefinition.DestHeaderNumber = (int)numHeaderNumber.Value;
        }

        private void rbSingleSheet_CheckedChanged(object sender, EventArgs e)
        {
            SetUpWindow();
        }

        private void rbMultipleSheets_CheckedChanged(object sender, EventArgs e)
        {
            SetUpWindow();
        }

        /// <summary>
        /// Same save-then-switch order as Back, moving on to the matching step.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            SaveChanges();
            parent.StartWizardMatching(mergeDefinition);
            Close();
        }

        /// <summary>
        /// Closes the whole StartForm without calling SaveChanges, so edits made on this step are
        /// not written to the definition.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            parent.Close();
        }
    }
}
