/*
 * Edits the post-run settings of a shared MergeDefinition: what happens to the source files
 * (nothing, delete or move), the target folder and date option used when moving, and the finishing
 * options. Load copies the definition's values into the controls, and SaveChanges copies them
 * back. Back and Next each call SaveChanges first, then ask the parent StartForm to open the
 * neighbouring step with the same definition object, and then close this form. Cancel closes the
 * parent and writes nothing back.
 */
using System;
using System.Windows.Forms;

namespace MergeExcelTables
{
    /// <summary>
    /// Krok 4: co zrobić z plikami źródłowymi (zostawić, usunąć, przenieść) i jak zakończyć.
    /// </summary>
    public partial class WizardPost : Form
    {
        /// <summary>
        /// These give the step position: Back is disabled on step 1 and Next on the last step, so
        /// windowNumber 4 of maxWindowNo 5 shows "Krok 4/5" with both buttons enabled.
        /// </summary>
        private int maxWindowNo;
        private int windowNumber;

        public MergeDefinition mergeDefinition;
        private StartForm parent;
        public WizardPost(MergeDefinition mergeDefinition, int maxWindowNo, int windowNumber, StartForm parent)
        {
            this.mergeDefinition = mergeDefinition;
            this.maxWindowNo = maxWindowNo;
            this.windowNumber = windowNumber;
            this.parent = parent;

            InitializeComponent();
        }

        private void WizardPost_Load(object sender, EventArgs e)
        {
            btnBack.Enabled = windowNumber != 1;
            btnNext.Enabled = windowNumber != maxWindowNo;

            // If PostExecAction holds none of these three values, no radio button ends up checked,
            // and SaveChanges then records Nothing.
            rbNothing.Checked = mergeDefinition.PostExecAction == PostExecActionEnum.Nothing;
            rbDelete.Checked = mergeDefinition.PostExecAction == PostExecActionEnum.Delete;
            rbMove.Checked = mergeDefinition.PostExecAction == PostExecActionEnum.Move;
            txtFolderPath.Text = mergeDefinition.PostFolderPath;
            cbAddDate.Checked = mergeDefinition.PostAddDate;
            cbAskBeforeStarting.Checked = mergeDefinition.PostAskBeforeStarting;
            cbShowReport.Checked = mergeDefinition.PostShowReport;
            cbShowMessage.Checked = mergeDefinition.PostShowMessage;
            cbOpenDestination.Checked = mergeDefinition.PostOpenDestination;
            SetUpWindow();

            lblStep.Text = "Krok " + windowNumber + "/" + maxWindowNo;
        }

        /// <summary>
        /// Katalog i podkatalog z datą dotyczą tylko przenoszenia.
        /// </summary>
        private void SetUpWindow()
        {
            txtFolderPath.Enabled = rbMove.Checked;
            btnSelectFolder.Enabled = rbMove.Checked;
            cbAddDate.Enabled = rbMove.Checked;
        }

        private void SaveChanges()
        {
            // Delete wins over Move, and when neither is checked the action falls through to
            // Nothing. The folder path and date flag are stored even when Move is not chosen, so
            // they survive switching the action away and back.
            if (rbDelete.Checked)
            {
                mergeDefinition.PostExecAction = PostExecActionEnum.Delete;
            }
            else if (rbMove.Checked)
            {
                mergeDefinition.PostExecAction = PostExecActionEnum.Move;
            }
            else
            {
                mergeDefinition.PostExecAction = PostExecActionEnum.Nothing;
            }
            mergeDefinition.PostFolderPath = txtFolderPath.Text;
            mergeDefinition.PostAddDate = cbAddDate.Checked;
            mergeDefinition.PostAskBeforeStarting = cbAskBeforeStarting.Checked;
            mergeDefinition.PostShowReport = cbShowReport.Checked;
            mergeDefinition.PostShowMessage = cbShowMessage.Checked;
            mergeDefinition.PostOpenDestination = cbOpenDestination.Checked;
        }

        private void rbNothing_CheckedChanged(object sender, EventArgs e)
        {
            SetUpWindow();
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Opening the dialog at the current text lets the user start from the saved folder;
            // cancelling leaves the text as it was.
            dialog.SelectedPath = txtFolderPath.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFolderPath.Text = dialog.SelectedPath;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            SaveChanges();
            parent.StartWizardMatching(mergeDefinition);
            Close();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SaveChanges();
            parent.StartWizardSave(mergeDefinition);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            parent.Close();
        }
    }
}
