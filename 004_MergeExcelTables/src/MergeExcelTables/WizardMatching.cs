/*
 * One wizard step that edits MatchByName and MatchAddColumnWithSource on the MergeDefinition it
 * shares with the other steps. Load copies the values into the controls. Back and Next write them
 * back through SaveChanges, ask the parent StartForm to open the neighboring step, and then close
 * this form.
 */
using System;
using System.Windows.Forms;

namespace MergeExcelTables
{
    /// <summary>
    /// Krok 3: dopasowanie kolumn po nazwie albo po kolejności i kolumna ze źródłem.
    /// </summary>
    public partial class WizardMatching : Form
    {
        private int maxWindowNo;
        private int windowNumber;

        public MergeDefinition mergeDefinition;
        private StartForm parent;
        public WizardMatching(MergeDefinition mergeDefinition, int maxWindowNo, int windowNumber, StartForm parent)
        {
            this.mergeDefinition = mergeDefinition;
            this.maxWindowNo = maxWindowNo;
            this.windowNumber = windowNumber;
            this.parent = parent;

            InitializeComponent();
        }

        private void WizardMatching_Load(object sender, EventArgs e)
        {
            // The first step disables Back and the last disables Next; step 3 of 4 enables both.
            btnBack.Enabled = windowNumber != 1;
            btnNext.Enabled = windowNumber != maxWindowNo;

            rbByName.Checked = mergeDefinition.MatchByName;
            // Exactly one radio button is checked, matching the stored flag.
            rbByPosition.Checked = !mergeDefinition.MatchByName;
            cbAddColumnWithSource.Checked = mergeDefinition.MatchAddColumnWithSource;

            lblStep.Text = "Krok " + windowNumber + "/" + maxWindowNo;
        }

        private void SaveChanges()
        {
            mergeDefinition.MatchByName = rbByName.Checked;
            mergeDefinition.MatchAddColumnWithSource = cbAddColumnWithSource.Checked;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            SaveChanges();
            parent.StartWizardDestination(mergeDefinition);
            Close();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            SaveChanges();
            parent.StartWizardPost(mergeDefinition);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the parent without calling SaveChanges, so edits made on this step are not
            // written back.
            parent.Close();
        }
    }
}
