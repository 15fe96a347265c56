namespace MergeExcelTables
{
    partial class WizardSource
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
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblDesc = new System.Windows.Forms.Label();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.lblFolder = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.lblFileMask = new System.Windows.Forms.Label();
            this.txtFileMask = new System.Windows.Forms.TextBox();
            this.rbAllSheets = new System.Windows.Forms.RadioButton();
            this.rbSelectedSheets = new System.Windows.Forms.RadioButton();
            this.txtSheetList = new System.Windows.Forms.TextBox();
            this.cbHeader = new System.Windows.Forms.CheckBox();
            this.lblHeaderNumber = new System.Windows.Forms.Label();
            this.numHeaderNumber = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStep = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlContent.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaderNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblFolder);
            this.pnlContent.Controls.Add(this.txtFolder);
            this.pnlContent.Controls.Add(this.btnSelectFolder);
            this.pnlContent.Controls.Add(this.lblFileMask);
            this.pnlContent.Controls.Add(this.txtFileMask);
            this.pnlContent.Controls.Add(this.rbAllSheets);
            this.pnlContent.Controls.Add(this.rbSelectedSheets);
            this.pnlContent.Controls.Add(this.txtSheetList);
            this.pnlContent.Controls.Add(this.cbHeader);
            this.pnlContent.Controls.Add(this.lblHeaderNumber);
            this.pnlContent.Controls.Add(this.numHeaderNumber);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.SandyBrown;
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Padding = new System.Windows.Forms.Padding(10);
            this.lblDesc.Size = new System.Drawing.Size(880, 70);
            this.lblDesc.Text = "Wskaż katalog z plikami do scalenia, maskę nazw plików oraz arkusze, z których zostaną pobrane dane.";
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Controls.Add(this.btnCancel);
            this.pnlNavigation.Controls.Add(this.lblStep);
            this.pnlNavigation.Controls.Add(this.btnBack);
            this.pnlNavigation.Controls.Add(this.btnNext);
            this.pnlNavigation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlNavigation.Name = "pnlNavigation";
            this.pnlNavigation.Size = new System.Drawing.Size(880, 50);
            // 
            // lblFolder
            // 
            this.lblFolder.Location = new System.Drawing.Point(20, 20);
            this.lblFolder.Size = new System.Drawing.Size(300, 20);
            this.lblFolder.Text = "Katalog z plikami źródłowymi:";
            this.lblFolder.Name = "lblFolder";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(20, 42);
            this.txtFolder.Size = new System.Drawing.Size(700, 22);
            this.txtFolder.Name = "txtFolder";
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(730, 40);
            this.btnSelectFolder.Size = new System.Drawing.Size(40, 26);
            this.btnSelectFolder.Text = "...";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // lblFileMask
            // 
            this.lblFileMask.Location = new System.Drawing.Point(20, 80);
            this.lblFileMask.Size = new System.Drawing.Size(300, 20);
            this.lblFileMask.Text = "Maska nazw plików (np. *.xlsx):";
            this.lblFileMask.Name = "lblFileMask";
            // 
            // txtFileMask
            // 
            this.txtFileMask.Location = new System.Drawing.Point(20, 102);
            this.txtFileMask.Size = new System.Drawing.Size(200, 22);
            this.txtFileMask.Name = "txtFileMask";
            // 
            // rbAllSheets
            // 
            this.rbAllSheets.Location = new System.Drawing.Point(20, 140);
            this.rbAllSheets.Size = new System.Drawing.Size(400, 24);
            this.rbAllSheets.Text = "Wszystkie arkusze";
            this.rbAllSheets.UseVisualStyleBackColor = true;
            this.rbAllSheets.Name = "rbAllSheets";
            this.rbAllSheets.CheckedChanged += new System.EventHandler(this.rbAllSheets_CheckedChanged);
            // 
            // rbSelectedSheets
            // 
            this.rbSelectedSheets.Location = new System.Drawing.Point(20, 166);
            this.rbSelectedSheets.Size = new System.Drawing.Size(400, 24);
            this.rbSelectedSheets.Text = "Tylko arkusze o nazwach (jedna w wierszu):";
            this.rbSelectedSheets.UseVisualStyleBackColor = true;
            this.rbSelectedSheets.Name = "rbSelectedSheets";
            this.rbSelectedSheets.CheckedChanged += new System.EventHandler(this.rbAllSheets_CheckedChanged);
            // 
            // txtSheetList
            // 
            this.txtSheetList.Location = new System.Drawing.Point(40, 194);
            this.txtSheetList.Size = new System.Drawing.Size(300, 120);
            this.txtSheetList.Multiline = true;
            this.txtSheetList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSheetList.Name = "txtSheetList";
            // 
            // cbHeader
            // 
            this.cbHeader.Location = new System.Drawing.Point(20, 330);
            this.cbHeader.Size = new System.Drawing.Size(300, 24);
            this.cbHeader.Text = "Dane mają wiersz nagłówka";
            this.cbHeader.UseVisualStyleBackColor = true;
            this.cbHeader.Name = "cbHeader";
            // 
            // lblHeaderNumber
            // 
            this.lblHeaderNumber.Location = new System.Drawing.Point(330, 332);
            this.lblHeaderNumber.Size = new System.Drawing.Size(150, 20);
            this.lblHeaderNumber.Text = "Numer wiersza:";
            this.lblHeaderNumber.Name = "lblHeaderNumber";
            // 
            // numHeaderNumber
            // 
            this.numHeaderNumber.Location = new System.Drawing.Point(490, 330);
            this.numHeaderNumber.Maximum = new decimal(new int[] {
            1048576,
            0,
            0,
            0});
            this.numHeaderNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHeaderNumber.Size = new System.Drawing.Size(80, 22);
            this.numHeaderNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHeaderNumber.Name = "numHeaderNumber";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 10);
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.Text = "Anuluj";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblStep
            // 
            this.lblStep.Location = new System.Drawing.Point(470, 17);
            this.lblStep.Size = new System.Drawing.Size(90, 20);
            this.lblStep.Text = "Krok";
            this.lblStep.Name = "lblStep";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.SandyBrown;
            this.btnBack.Location = new System.Drawing.Point(570, 10);
            this.btnBack.Size = new System.Drawing.Size(140, 30);
            this.btnBack.Text = "< Wstecz";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Name = "btnBack";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.SandyBrown;
            this.btnNext.Location = new System.Drawing.Point(725, 10);
            this.btnNext.Size = new System.Drawing.Size(140, 30);
            this.btnNext.Text = "Dalej >";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Name = "btnNext";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // WizardSource
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 600);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pnlNavigation);
            this.Name = "WizardSource";
            this.Text = "Pliki źródłowe";
            this.Load += new System.EventHandler(this.WizardSource_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numHeaderNumber)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.Label lblFolder;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.Label lblFileMask;
        private System.Windows.Forms.TextBox txtFileMask;
        private System.Windows.Forms.RadioButton rbAllSheets;
        private System.Windows.Forms.RadioButton rbSelectedSheets;
        private System.Windows.Forms.TextBox txtSheetList;
        private System.Windows.Forms.CheckBox cbHeader;
        private System.Windows.Forms.Label lblHeaderNumber;
        private System.Windows.Forms.NumericUpDown numHeaderNumber;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
    }
}
