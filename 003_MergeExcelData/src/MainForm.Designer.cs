namespace MergeExcelData
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.lblSourcePath = new System.Windows.Forms.Label();
            this.txtSourcePath = new System.Windows.Forms.TextBox();
            this.btnSourcePath = new System.Windows.Forms.Button();
            this.lblDestinationFile = new System.Windows.Forms.Label();
            this.txtDestinationFile = new System.Windows.Forms.TextBox();
            this.btnDestinationFile = new System.Windows.Forms.Button();
            this.cbOverwrite = new System.Windows.Forms.CheckBox();
            this.cbOpenAfterFinishing = new System.Windows.Forms.CheckBox();
            this.cbShowWindow = new System.Windows.Forms.CheckBox();
            this.cbDontRemove = new System.Windows.Forms.CheckBox();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.SheetFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SheetTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblSourcePath);
            this.pnlTop.Controls.Add(this.txtSourcePath);
            this.pnlTop.Controls.Add(this.btnSourcePath);
            this.pnlTop.Controls.Add(this.lblDestinationFile);
            this.pnlTop.Controls.Add(this.txtDestinationFile);
            this.pnlTop.Controls.Add(this.btnDestinationFile);
            this.pnlTop.Controls.Add(this.cbOverwrite);
            this.pnlTop.Controls.Add(this.cbOpenAfterFinishing);
            this.pnlTop.Controls.Add(this.cbShowWindow);
            this.pnlTop.Controls.Add(this.cbDontRemove);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(760, 130);
            // 
            // lblSourcePath
            // 
            this.lblSourcePath.Location = new System.Drawing.Point(12, 12);
            this.lblSourcePath.Name = "lblSourcePath";
            this.lblSourcePath.Size = new System.Drawing.Size(150, 20);
            this.lblSourcePath.Text = "Katalog źródłowy:";
            // 
            // txtSourcePath
            // 
            this.txtSourcePath.Location = new System.Drawing.Point(170, 10);
            this.txtSourcePath.Name = "txtSourcePath";
            this.txtSourcePath.Size = new System.Drawing.Size(530, 22);
            // 
            // btnSourcePath
            // 
            this.btnSourcePath.Location = new System.Drawing.Point(710, 9);
            this.btnSourcePath.Name = "btnSourcePath";
            this.btnSourcePath.Size = new System.Drawing.Size(36, 24);
            this.btnSourcePath.Text = "...";
            this.btnSourcePath.Click += new System.EventHandler(this.btnSourcePath_Click);
            // 
            // lblDestinationFile
            // 
            this.lblDestinationFile.Location = new System.Drawing.Point(12, 42);
            this.lblDestinationFile.Name = "lblDestinationFile";
            this.lblDestinationFile.Size = new System.Drawing.Size(150, 20);
            this.lblDestinationFile.Text = "Plik docelowy:";
            // 
            // txtDestinationFile
            // 
            this.txtDestinationFile.Location = new System.Drawing.Point(170, 40);
            this.txtDestinationFile.Name = "txtDestinationFile";
            this.txtDestinationFile.Size = new System.Drawing.Size(530, 22);
            // 
            // btnDestinationFile
            // 
            this.btnDestinationFile.Location = new System.Drawing.Point(710, 39);
            this.btnDestinationFile.Name = "btnDestinationFile";
            this.btnDestinationFile.Size = new System.Drawing.Size(36, 24);
            this.btnDestinationFile.Text = "...";
            this.btnDestinationFile.Click += new System.EventHandler(this.btnDestinationFile_Click);
            // 
            // cbOverwrite
            // 
            this.cbOverwrite.Location = new System.Drawing.Point(12, 72);
            this.cbOverwrite.Name = "cbOverwrite";
            this.cbOverwrite.Size = new System.Drawing.Size(350, 22);
            this.cbOverwrite.Text = "Nadpisz istniejący plik docelowy";
            // 
            // cbOpenAfterFinishing
            // 
            this.cbOpenAfterFinishing.Location = new System.Drawing.Point(380, 72);
            this.cbOpenAfterFinishing.Name = "cbOpenAfterFinishing";
            this.cbOpenAfterFinishing.Size = new System.Drawing.Size(350, 22);
            this.cbOpenAfterFinishing.Text = "Otwórz plik docelowy po zakończeniu";
            // 
            // cbShowWindow
            // 
            this.cbShowWindow.Location = new System.Drawing.Point(12, 100);
            this.cbShowWindow.Name = "cbShowWindow";
            this.cbShowWindow.Size = new System.Drawing.Size(350, 22);
            this.cbShowWindow.Text = "Pokaż okno Excela podczas scalania";
            // 
            // cbDontRemove
            // 
            this.cbDontRemove.Location = new System.Drawing.Point(380, 100);
            this.cbDontRemove.Name = "cbDontRemove";
            this.cbDontRemove.Size = new System.Drawing.Size(350, 22);
            this.cbDontRemove.Text = "Nie usuwaj nieużywanych arkuszy";
            // 
            // dataGridView
            // 
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SheetFrom,
            this.CellFrom,
            this.SheetTo,
            this.CellTo,
            this.Description});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            // 
            // SheetFrom
            // 
            this.SheetFrom.HeaderText = "Arkusz źródłowy";
            this.SheetFrom.Name = "SheetFrom";
            this.SheetFrom.Width = 130;
            // 
            // CellFrom
            // 
            this.CellFrom.HeaderText = "Komórka źródłowa ({NR}, {PLIK})";
            this.CellFrom.Name = "CellFrom";
            this.CellFrom.Width = 150;
            // 
            // SheetTo
            // 
            this.SheetTo.HeaderText = "Arkusz docelowy";
            this.SheetTo.Name = "SheetTo";
            this.SheetTo.Width = 130;
            // 
            // CellTo
            // 
            this.CellTo.HeaderText = "Komórka docelowa";
            this.CellTo.Name = "CellTo";
            this.CellTo.Width = 120;
            // 
            // Description
            // 
            this.Description.HeaderText = "Opis";
            this.Description.Name = "Description";
            this.Description.Width = 180;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnRun);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(760, 44);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(530, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(105, 28);
            this.btnSave.Text = "Zapisz";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRun
            // 
            this.btnRun.Location = new System.Drawing.Point(641, 8);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(105, 28);
            this.btnRun.Text = "Uruchom";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Scalanie ankiet Excel";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Label lblSourcePath;
        private System.Windows.Forms.TextBox txtSourcePath;
        private System.Windows.Forms.Button btnSourcePath;
        private System.Windows.Forms.Label lblDestinationFile;
        private System.Windows.Forms.TextBox txtDestinationFile;
        private System.Windows.Forms.Button btnDestinationFile;
        private System.Windows.Forms.CheckBox cbOverwrite;
        private System.Windows.Forms.CheckBox cbOpenAfterFinishing;
        private System.Windows.Forms.CheckBox cbShowWindow;
        private System.Windows.Forms.CheckBox cbDontRemove;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn SheetFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn SheetTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.Panel pnlBottom;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRun;
    }
}
