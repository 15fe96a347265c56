namespace MergeExcelTables
{
    partial class WizardSave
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFilePath = new System.Windows.Forms.Label();
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblStep = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlContent.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblName);
            this.pnlContent.Controls.Add(this.txtName);
            this.pnlContent.Controls.Add(this.lblFilePath);
            this.pnlContent.Controls.Add(this.txtFilePath);
            this.pnlContent.Controls.Add(this.btnSelectFile);
            this.pnlContent.Controls.Add(this.btnSave);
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
            this.lblDesc.Text = "Nadaj definicji nazwę i zapisz ją do pliku. Plik można potem uruchomić lub edytować (/e).";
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
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(20, 20);
            this.lblName.Size = new System.Drawing.Size(300, 20);
            this.lblName.Text = "Nazwa definicji:";
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(20, 42);
            this.txtName.Size = new System.Drawing.Size(500, 22);
            this.txtName.Name = "txtName";
            // 
            // lblFilePath
            // 
            this.lblFilePath.Location = new System.Drawing.Point(20, 80);
            this.lblFilePath.Size = new System.Drawing.Size(300, 20);
            this.lblFilePath.Text = "Plik definicji:";
            this.lblFilePath.Name = "lblFilePath";
            // 
            // txtFilePath
            // 
            this.txtFilePath.Location = new System.Drawing.Point(20, 102);
            this.txtFilePath.Size = new System.Drawing.Size(700, 22);
            this.txtFilePath.Name = "txtFilePath";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.Location = new System.Drawing.Point(730, 100);
            this.btnSelectFile.Size = new System.Drawing.Size(40, 26);
            this.btnSelectFile.Text = "...";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(20, 140);
            this.btnSave.Size = new System.Drawing.Size(200, 30);
            this.btnSave.Text = "Zapisz definicję";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.SandyBrown;
            this.btnNext.Location = new System.Drawing.Point(725, 10);
            this.btnNext.Size = new System.Drawing.Size(140, 30);
            this.btnNext.Text = "Dalej >";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Name = "btnNext";
            // 
            // WizardSave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 600);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pnlNavigation);
            this.Name = "WizardSave";
            this.Text = "Zapis definicji";
            this.Load += new System.EventHandler(this.WizardSave_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFilePath;
        private System.Windows.Forms.TextBox txtFilePath;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
    }
}
