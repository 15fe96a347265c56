namespace MergeExcelTables
{
    partial class WizardMatching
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
            this.rbByName = new System.Windows.Forms.RadioButton();
            this.rbByPosition = new System.Windows.Forms.RadioButton();
            this.cbAddColumnWithSource = new System.Windows.Forms.CheckBox();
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
            this.pnlContent.Controls.Add(this.rbByName);
            this.pnlContent.Controls.Add(this.rbByPosition);
            this.pnlContent.Controls.Add(this.cbAddColumnWithSource);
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
            this.lblDesc.Text = "Wybierz, jak kolumny plików źródłowych mają być dopasowane do kolumn pliku docelowego.";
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
            // rbByName
            // 
            this.rbByName.Location = new System.Drawing.Point(20, 20);
            this.rbByName.Size = new System.Drawing.Size(600, 24);
            this.rbByName.Text = "Dopasuj kolumny po nazwach w wierszu nagłówka";
            this.rbByName.UseVisualStyleBackColor = true;
            this.rbByName.Name = "rbByName";
            // 
            // rbByPosition
            // 
            this.rbByPosition.Location = new System.Drawing.Point(20, 50);
            this.rbByPosition.Size = new System.Drawing.Size(600, 24);
            this.rbByPosition.Text = "Dopasuj kolumny po kolejności";
            this.rbByPosition.UseVisualStyleBackColor = true;
            this.rbByPosition.Name = "rbByPosition";
            // 
            // cbAddColumnWithSource
            // 
            this.cbAddColumnWithSource.Location = new System.Drawing.Point(20, 90);
            this.cbAddColumnWithSource.Size = new System.Drawing.Size(600, 24);
            this.cbAddColumnWithSource.Text = "Dodaj pierwszą kolumnę z nazwą pliku i arkusza źródłowego";
            this.cbAddColumnWithSource.UseVisualStyleBackColor = true;
            this.cbAddColumnWithSource.Name = "cbAddColumnWithSource";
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
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // WizardMatching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 600);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pnlNavigation);
            this.Name = "WizardMatching";
            this.Text = "Dopasowanie kolumn";
            this.Load += new System.EventHandler(this.WizardMatching_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.RadioButton rbByName;
        private System.Windows.Forms.RadioButton rbByPosition;
        private System.Windows.Forms.CheckBox cbAddColumnWithSource;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
    }
}
