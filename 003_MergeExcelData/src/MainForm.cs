/*
 * Edits one merge definition in a form: the copy rules in the grid, the source folder, the
 * destination file and four option flags, all taken from ExcelCopyDefXMLList and its
 * excelCopyPath. Load copies the definition into the controls, and SaveChanges copies the controls
 * back, so the Save and Run buttons both call it first and work on what is on screen. Save writes
 * the definition file, asking for a name when it has none; Run hands the grid and flags to a
 * TransferDefList and shows the Progress window modally.
 */
using System;
using System.Windows.Forms;

namespace MergeExcelData
{
    /// <summary>
    /// Edytor jednej definicji: reguły kopiowania w siatce, katalog źródłowy, plik docelowy
    /// i flagi ExcelCopyPath.
    /// </summary>
    public partial class MainForm : Form
    {
        private ExcelCopyDefXMLList definition;

        /// <summary>
        /// Without an argument the form starts from a newly constructed ExcelCopyDefXMLList.
        /// </summary>
        public MainForm()
            : this(new ExcelCopyDefXMLList())
        {
        }

        public MainForm(ExcelCopyDefXMLList definition)
        {
            this.definition = definition;
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Siatka bez wiązania danych (DataGridView związany z BindingList wykłada się pod Mono
            // przy dodawaniu wierszy); reguły są przepisywane tam i z powrotem.
            foreach (ExcelCopyDef rule in definition.list)
            {
                dataGridView.Rows.Add(rule.SheetFrom, rule.CellFrom, rule.SheetTo, rule.CellTo, rule.Description);
            }
            txtSourcePath.Text = definition.excelCopyPath.SourcePath;
            txtDestinationFile.Text = definition.excelCopyPath.DestinationFile;
            cbOverwrite.Checked = definition.excelCopyPath.Overwrite;
            cbOpenAfterFinishing.Checked = definition.excelCopyPath.OpenAfterFinishing;
            cbShowWindow.Checked = definition.excelCopyPath.ShowWindow;
            cbDontRemove.Checked = definition.excelCopyPath.DontRemove;
        }

        private void SaveChanges()
        {
            // EndEdit commits a cell still being edited; without it, the typed value would be
            // missing from the rebuilt rules.
            dataGridView.EndEdit();
            // The rule list is cleared and rebuilt in grid row order, so rows deleted in the grid
            // vanish from the definition too.
            definition.list.Clear();
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                // The empty row used for adding entries is not a rule.
                if (!row.IsNewRow)
                {
                    // Convert.ToString turns an empty cell (null) into an empty string.
                    definition.list.Add(new ExcelCopyDef(
                        Convert.ToString(row.Cells["SheetFrom"].Value),
                        Convert.ToString(row.Cells["CellFrom"].Value),
                        Convert.ToString(row.Cells["SheetTo"].Value),
                        Convert.ToString(row.Cells["CellTo"].Value),
                        Convert.ToString(row.Cells["Description"].Value)));
                }
            }
            definition.excelCopyPath.SourcePath = txtSourcePath.Text;
            definition.excelCopyPath.DestinationFile = txtDestinationFile.Text;
            definition.excelCopyPath.Overwrite = cbOverwrite.Checked;
            definition.excelCopyPath.OpenAfterFinishing = cbOpenAfterFinishing.Checked;
            definition.excelCopyPath.ShowWindow = cbShowWindow.Checked;
            definition.excelCopyPath.DontRemove = cbDontRemove.Checked;
        }

        private void btnSourcePath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = txtSourcePath.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtSourcePath.Text = dialog.SelectedPath;
            }
        }

        private void btnDestinationFile_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = txtDestinationFile.Text;
            // No overwrite question is shown here, so an existing file can be picked as the target
            // without a warning.
            dialog.OverwritePrompt = false;
            dialog.DefaultExt = "xlsx";
            dialog.Filter = "Excel 2007 i nowsze|*.xlsx|Wszystkie pliki|*.*";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtDestinationFile.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Zapisuje do pliku definicji; definicja bez pliku pyta o nazwę.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveChanges();
            if (definition.ConfigurationFileName == "")
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.DefaultExt = "med";
                dialog.Filter = "Definicja scalania|*.med|Wszystkie pliki|*.*";
                // Cancelling the name dialog leaves the definition updated in memory but unsaved.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The chosen name is kept, so later saves write to it without asking.
                definition.ConfigurationFileName = dialog.FileName;
            }
            definition.SaveXMLToFile();
        }

        /// <summary>
        /// Uruchamia reguły z siatki (wiersze z błędnym adresem komórki odpadają).
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            SaveChanges();
            TransferDefList defList = new TransferDefList();
            // TransferDefList reads the rules from the grid itself rather than from
            // definition.list.
            defList.SaveDataGridView(dataGridView);
            defList.destinationFile = definition.excelCopyPath.DestinationFile;
            defList.sourceFolder = definition.excelCopyPath.SourcePath;
            defList.overwrite = definition.excelCopyPath.Overwrite;
            defList.openAfterFinishing = definition.excelCopyPath.OpenAfterFinishing;
            defList.showWindow = definition.excelCopyPath.ShowWindow;
            defList.dontRemove = definition.excelCopyPath.DontRemove;
            // ShowDialog blocks until Progress closes itself after its run; using then disposes
            // the form.
            using (Progress form = new Progress(defList))
            {
                form.ShowDialog();
            }
        }
    }
}
