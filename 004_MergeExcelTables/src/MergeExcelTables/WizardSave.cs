/*
 * Final step that names the shared MergeDefinition and writes it to a file. Load fills the two
 * text boxes from SaveName and SaveFilePath, and SaveChanges copies them back. btnSave_Click
 * persists the definition through MergeDefinition.Save, and Back returns to the post-run step via
 * the parent StartForm.
 */
using System;
using System.Windows.Forms;

namespace MergeExcelTables
{
    /// <summary>
    /// Krok 5: nazwa definicji i plik, do którego MergeDefinition.Save ją zapisuje.
    /// </summary>
    public partial class WizardSave : Form
    {
        private int maxWindowNo;
        private int windowNumber;

        public MergeDefinition mergeDefinition;
        private StartForm parent;
        public WizardSave(MergeDefinition mergeDefinition, int maxWindowNo, int windowNumber, StartForm parent)
        {
            this.mergeDefinition = mergeDefinition;
            this.maxWindowNo = maxWindowNo;
            this.windowNumber = windowNumber;
            this.parent = parent;

            InitializeComponent();
        }

        private void WizardSave_Load(object sender, EventArgs e)
        {
            btnBack.Enabled = windowNumber != 1;
            btnNext.Enabled = windowNumber != maxWindowNo;

            txtName.Text = mergeDefinition.SaveName;
            txtFilePath.Text = mergeDefinition.SaveFilePath;

            lblStep.Text = "Krok " + windowNumber + "/" + maxWindowNo;
        }

        private void SaveChanges()
        {
            mergeDefinition.SaveName = txtName.Text;
            mergeDefinition.SaveFilePath = txtFilePath.Text;
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = txtFilePath.Text;
            // With the default AddExtension, a name typed without an extension gets .met appended.
            dialog.DefaultExt = "met";
            dialog.Filter = "Definicja scalania tabel|*.met|Wszystkie pliki|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Bez podanego pliku najpierw pyta o jego nazwę.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // An empty path opens the file dialog first; if the user cancels it, the path stays
            // empty and nothing is saved. A path of only spaces is not empty and goes on to Save.
            if (txtFilePath.Text == "")
            {
                btnSelectFile_Click(sender, e);
                if (txtFilePath.Text == "")
                {
                    return;
                }
            }
            // Save reads SaveFilePath from the definition, so the text boxes must be copied in
            // first. TmpNeedSave is cleared only after Save returns without throwing.
            SaveChanges();
            mergeDefinition.Save(mergeDefinition.SaveFilePath);
            mergeDefinition.TmpNeedSave = false;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            SaveChanges();
            parent.StartWizardPost(mergeDefinition);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            parent.Close();
        }
    }
}
