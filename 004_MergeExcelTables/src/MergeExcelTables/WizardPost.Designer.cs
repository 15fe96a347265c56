namespace MergeExcelTables
{
    partial class WizardPost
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
            this.rbNothing = new System.Windows.Forms.RadioButton();
            this.rbDelete = new System.Windows.Forms.RadioButton();
            this.rbMove = new System.Windows.Forms.RadioButton();
            this.txtFolderPath = new System.Windows.Forms.TextBox();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.cbAddDate = new System.Windows.Forms.CheckBox();
            this.cbAskBeforeStarting = new System.Windows.Forms.CheckBox();
            this.cbShowReport = new System.Windows.Forms.CheckBox();
            this.cbShowMessage = new System.Windows.Forms.CheckBox();
            this.cbOpenDestination = new System.Windows.Forms.CheckBox();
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
            this.pnlContent.Controls.Add(this.rbNothing);
            this.pnlContent.Controls.Add(this.rbDelete);
            this.pnlContent.Controls.Add(this.rbMove);
            this.pnlContent.Controls.Add(this.txtFolderPath);
            this.pnlContent.Controls.Add(this.btnSelectFolder);
            this.pnlContent.Controls.Add(this.cbAddDate);
            this.pnlContent.Controls.Add(this.cbAskBeforeStarting);
            this.pnlContent.Controls.Add(this.cbShowReport);
            this.pnlContent.Controls.Add(this.cbShowMessage);
            this.pnlContent.Controls.Add(this.cbOpenDestination);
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
            this.lblDesc.Text = "Określ, co zrobić z plikami źródłowymi po scaleniu i jak zakończyć scalanie.";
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
            // rbNothing
            // 
            this.rbNothing.Location = new System.Drawing.Point(20, 20);
            this.rbNothing.Size = new System.Drawing.Size(500, 24);
            this.rbNothing.Text = "Pozostaw pliki źródłowe";
            this.rbNothing.UseVisualStyleBackColor = true;
            this.rbNothing.Name = "rbNothing";
            this.rbNothing.CheckedChanged += new System.EventHandler(this.rbNothing_CheckedChanged);
            // 
            // rbDelete
            // 
            this.rbDelete.Location = new System.Drawing.Point(20, 46);
            this.rbDelete.Size = new System.Drawing.Size(500, 24);
            this.rbDelete.Text = "Usuń pliki źródłowe";
            this.rbDelete.UseVisualStyleBackColor = true;
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.CheckedChanged += new System.EventHandler(this.rbNothing_CheckedChanged);
            // 
            // rbMove
            // 
            this.rbMove.Location = new System.Drawing.Point(20, 72);
            this.rbMove.Size = new System.Drawing.Size(500, 24);
            this.rbMove.Text = "Przenieś pliki źródłowe do katalogu:";
            this.rbMove.UseVisualStyleBackColor = true;
            this.rbMove.Name = "rbMove";
            this.rbMove.CheckedChanged += new System.EventHandler(this.rbNothing_CheckedChanged);
            // 
            // txtFolderPath
            // 
            this.txtFolderPath.Location = new System.Drawing.Point(40, 100);
            this.txtFolderPath.Size = new System.Drawing.Size(680, 22);
            this.txtFolderPath.Name = "txtFolderPath";
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(730, 98);
            this.btnSelectFolder.Size = new System.Drawing.Size(40, 26);
            this.btnSelectFolder.Text = "...";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Click += new System.EventHandler(this.btnSelectFolder_Click);
            // 
            // cbAddDate
            // 
            this.cbAddDate.Location = new System.Drawing.Point(40, 130);
            this.cbAddDate.Size = new System.Drawing.Size(500, 24);
            this.cbAddDate.Text = "Utwórz w nim podkatalog z datą i godziną";
            this.cbAddDate.UseVisualStyleBackColor = true;
            this.cbAddDate.Name = "cbAddDate";
            // 
            // cbAskBeforeStarting
            // 
            this.cbAskBeforeStarting.Location = new System.Drawing.Point(20, 180);
            this.cbAskBeforeStarting.Size = new System.Drawing.Size(500, 24);
            this.cbAskBeforeStarting.Text = "Pytaj przed rozpoczęciem scalania";
            this.cbAskBeforeStarting.UseVisualStyleBackColor = true;
            this.cbAskBeforeStarting.Name = "cbAskBeforeStarting";
            // 
            // cbShowReport
            // 
            this.cbShowReport.Location = new System.Drawing.Point(20, 206);
            this.cbShowReport.Size = new System.Drawing.Size(500, 24);
            this.cbShowReport.Text = "Pokaż raport po scaleniu";
            this.cbShowReport.UseVisualStyleBackColor = true;
            this.cbShowReport.Name = "cbShowReport";
            // 
            // cbShowMessage
            // 
            this.cbShowMessage.Location = new System.Drawing.Point(20, 232);
            this.cbShowMessage.Size = new System.Drawing.Size(500, 24);
            this.cbShowMessage.Text = "Pokaż komunikat po zakończeniu";
            this.cbShowMessage.UseVisualStyleBackColor = true;
            this.cbShowMessage.Name = "cbShowMessage";
            // 
            // cbOpenDestination
            // 
            this.cbOpenDestination.Location = new System.Drawing.Point(20, 258);
            this.cbOpenDestination.Size = new System.Drawing.Size(500, 24);
            this.cbOpenDestination.Text = "Otwórz plik wynikowy";
            this.cbOpenDestination.UseVisualStyleBackColor = true;
            this.cbOpenDestination.Name = "cbOpenDestination";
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
            // WizardPost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 600);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.lblDesc);
            this.Controls.Add(this.pnlNavigation);
            this.Name = "WizardPost";
            this.Text = "Po scaleniu";
            this.Load += new System.EventHandler(this.WizardPost_Load);
            this.pnlContent.ResumeLayout(false);
            this.pnlContent.PerformLayout();
            this.pnlNavigation.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.RadioButton rbNothing;
        private System.Windows.Forms.RadioButton rbDelete;
        private System.Windows.Forms.RadioButton rbMove;
        private System.Windows.Forms.TextBox txtFolderPath;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.CheckBox cbAddDate;
        private System.Windows.Forms.CheckBox cbAskBeforeStarting;
        private System.Windows.Forms.CheckBox cbShowReport;
        private System.Windows.Forms.CheckBox cbShowMessage;
        private System.Windows.Forms.CheckBox cbOpenDestination;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
    }
}
