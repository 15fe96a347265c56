namespace MergeExcelTables
{
    partial class WizardDestination
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardDestination));
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.grpContent = new System.Windows.Forms.GroupBox();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlContentDown = new System.Windows.Forms.Panel();
            this.pnlChoice = new System.Windows.Forms.Panel();
            this.pnlSheetName = new System.Windows.Forms.Panel();
            this.numHeaderNumber = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cbHeader = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSheetName = new System.Windows.Forms.TextBox();
            this.grpAllSheetsChoice = new System.Windows.Forms.GroupBox();
            this.rbMultipleSheets = new System.Windows.Forms.RadioButton();
            this.rbSingleSheet = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlContentTop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbAppend = new System.Windows.Forms.RadioButton();
            this.rbOverwrite = new System.Windows.Forms.RadioButton();
            this.cbAddDate = new System.Windows.Forms.CheckBox();
            this.btnSelectFIle = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.pnlNaviLeft = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlNaviRight = new System.Windows.Forms.Panel();
            this.lblStep = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.pnlBackground.SuspendLayout();
            this.grpContent.SuspendLayout();
            this.pnlContent.SuspendLayout();
            this.pnlContentDown.SuspendLayout();
            this.pnlChoice.SuspendLayout();
            this.pnlSheetName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaderNumber)).BeginInit();
            this.grpAllSheetsChoice.SuspendLayout();
            this.pnlContentTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.pnlNaviLeft.SuspendLayout();
            this.pnlNaviRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBackground
            // 
            this.pnlBackground.Controls.Add(this.grpContent);
            this.pnlBackground.Controls.Add(this.pnlNavigation);
            resources.ApplyResources(this.pnlBackground, "pnlBackground");
            this.pnlBackground.Name = "pnlBackground";
            // 
            // grpContent
            // 
            this.grpContent.Controls.Add(this.pnlContent);
            this.grpContent.Controls.Add(this.lblDesc);
            resources.ApplyResources(this.grpContent, "grpContent");
            this.grpContent.Name = "grpContent";
            this.grpContent.TabStop = false;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.pnlContentDown);
            this.pnlContent.Controls.Add(this.pnlContentTop);
            resources.ApplyResources(this.pnlContent, "pnlContent");
            this.pnlContent.Name = "pnlContent";
            // 
            // pnlContentDown
            // 
            this.pnlContentDown.Controls.Add(this.pnlChoice);
            this.pnlContentDown.Controls.Add(this.label3);
            resources.ApplyResources(this.pnlContentDown, "pnlContentDown");
            this.pnlContentDown.Name = "pnlContentDown";
            // 
            // pnlChoice
            // 
            this.pnlChoice.Controls.Add(this.pnlSheetName);
            this.pnlChoice.Controls.Add(this.grpAllSheetsChoice);
            resources.ApplyResources(this.pnlChoice, "pnlChoice");
            this.pnlChoice.Name = "pnlChoice";
            // 
            // pnlSheetName
            // 
            this.pnlSheetName.Controls.Add(this.numHeaderNumber);
            this.pnlSheetName.Controls.Add(this.label5);
            this.pnlSheetName.Controls.Add(this.cbHeader);
            this.pnlSheetName.Controls.Add(this.label2);
            this.pnlSheetName.Controls.Add(this.txtSheetName);
            resources.ApplyResources(this.pnlSheetName, "pnlSheetName");
            this.pnlSheetName.Name = "pnlSheetName";
            // 
            // numHeaderNumber
            // 
            resources.ApplyResources(this.numHeaderNumber, "numHeaderNumber");
            this.numHeaderNumber.Maximum = new decimal(new int[] {
            16384,
            0,
            0,
            0});
            this.numHeaderNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numHeaderNumber.Name = "numHeaderNumber";
            this.numHeaderNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbHeader
            // 
            resources.ApplyResources(this.cbHeader, "cbHeader");
            this.cbHeader.Name = "cbHeader";
            this.cbHeader.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtSheetName
            // 
            resources.ApplyResources(this.txtSheetName, "txtSheetName");
            this.txtSheetName.Name = "txtSheetName";
            // 
            // grpAllSheetsChoice
            // 
            this.grpAllSheetsChoice.Controls.Add(this.rbMultipleSheets);
            this.grpAllSheetsChoice.Controls.Add(this.rbSingleSheet);
            resources.ApplyResources(this.grpAllSheetsChoice, "grpAllSheetsChoice");
            this.grpAllSheetsChoice.Name = "grpAllSheetsChoice";
            this.grpAllSheetsChoice.TabStop = false;
            // 
            // rbMultipleSheets
            // 
            resources.ApplyResources(this.rbMultipleSheets, "rbMultipleSheets");
            this.rbMultipleSheets.Name = "rbMultipleSheets";
            this.rbMultipleSheets.TabStop = true;
            this.rbMultipleSheets.UseVisualStyleBackColor = true;
            this.rbMultipleSheets.CheckedChanged += new System.EventHandler(this.rbMultipleSheets_CheckedChanged);
            // 
            // rbSingleSheet
            // 
            resources.ApplyResources(this.rbSingleSheet, "rbSingleSheet");
            this.rbSingleSheet.Name = "rbSingleSheet";
            this.rbSingleSheet.TabStop = true;
            this.rbSingleSheet.UseVisualStyleBackColor = true;
            this.rbSingleSheet.CheckedChanged += new System.EventHandler(this.rbSingleSheet_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // pnlContentTop
            // 
            this.pnlContentTop.Controls.Add(this.groupBox1);
            this.pnlContentTop.Controls.Add(this.cbAddDate);
            this.pnlContentTop.Controls.Add(this.btnSelectFIle);
            this.pnlContentTop.Controls.Add(this.label1);
            this.pnlContentTop.Controls.Add(this.txtPath);
            resources.ApplyResources(this.pnlContentTop, "pnlContentTop");
            this.pnlContentTop.Name = "pnlContentTop";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbAppend);
            this.groupBox1.Controls.Add(this.rbOverwrite);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // rbAppend
            // 
            resources.ApplyResources(this.rbAppend, "rbAppend");
            this.rbAppend.Name = "rbAppend";
            this.rbAppend.TabStop = true;
            this.rbAppend.UseVisualStyleBackColor = true;
            // 
            // rbOverwrite
            // 
            resources.ApplyResources(this.rbOverwrite, "rbOverwrite");
            this.rbOverwrite.Name = "rbOverwrite";
            this.rbOverwrite.TabStop = true;
            this.rbOverwrite.UseVisualStyleBackColor = true;
            // 
            // cbAddDate
            // 
            resources.ApplyResources(this.cbAddDate, "cbAddDate");
            this.cbAddDate.Name = "cbAddDate";
            this.cbAddDate.UseVisualStyleBackColor = true;
            // 
            // btnSelectFIle
            // 
            resources.ApplyResources(this.btnSelectFIle, "btnSelectFIle");
            this.btnSelectFIle.Name = "btnSelectFIle";
            this.btnSelectFIle.UseVisualStyleBackColor = true;
            this.btnSelectFIle.Click += new System.EventHandler(this.btnSelectFIle_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            // 
            // lblDesc
            // 
            this.lblDesc.BackColor = System.Drawing.Color.SandyBrown;
            resources.ApplyResources(this.lblDesc, "lblDesc");
            this.lblDesc.Name = "lblDesc";
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.Controls.Add(this.pnlNaviLeft);
            this.pnlNavigation.Controls.Add(this.pnlNaviRight);
            resources.ApplyResources(this.pnlNavigation, "pnlNavigation");
            this.pnlNavigation.Name = "pnlNavigation";
            // 
            // pnlNaviLeft
            // 
            this.pnlNaviLeft.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.pnlNaviLeft, "pnlNaviLeft");
            this.pnlNaviLeft.Name = "pnlNaviLeft";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlNaviRight
            // 
            this.pnlNaviRight.Controls.Add(this.lblStep);
            this.pnlNaviRight.Controls.Add(this.btnBack);
            this.pnlNaviRight.Controls.Add(this.btnNext);
            resources.ApplyResources(this.pnlNaviRight, "pnlNaviRight");
            this.pnlNaviRight.Name = "pnlNaviRight";
            // 
            // lblStep
            // 
            resources.ApplyResources(this.lblStep, "lblStep");
            this.lblStep.Name = "lblStep";
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.SandyBrown;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.SandyBrown;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBackground);
            this.Name = "WizardDestination";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.pnlBackground.ResumeLayout(false);
            this.grpContent.ResumeLayout(false);
            this.pnlContent.ResumeLayout(false);
            this.pnlContentDown.ResumeLayout(false);
            this.pnlChoice.ResumeLayout(false);
            this.pnlSheetName.ResumeLayout(false);
            this.pnlSheetName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaderNumber)).EndInit();
            this.grpAllSheetsChoice.ResumeLayout(false);
            this.grpAllSheetsChoice.PerformLayout();
            this.pnlContentTop.ResumeLayout(false);
            this.pnlContentTop.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlNavigation.ResumeLayout(false);
            this.pnlNaviLeft.ResumeLayout(false);
            this.pnlNaviRight.ResumeLayout(false);
            this.pnlNaviRight.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBackground;
        private System.Windows.Forms.GroupBox grpContent;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlContentDown;
        private System.Windows.Forms.Panel pnlChoice;
        private System.Windows.Forms.Panel pnlSheetName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSheetName;
        private System.Windows.Forms.GroupBox grpAllSheetsChoice;
        private System.Windows.Forms.RadioButton rbMultipleSheets;
        private System.Windows.Forms.RadioButton rbSingleSheet;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel pnlContentTop;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbAppend;
        private System.Windows.Forms.RadioButton rbOverwrite;
        private System.Windows.Forms.CheckBox cbAddDate;
        private System.Windows.Forms.Button btnSelectFIle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.Panel pnlNaviLeft;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel pnlNaviRight;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblStep;
        private System.Windows.Forms.CheckBox cbHeader;
        private System.Windows.Forms.NumericUpDown numHeaderNumber;
        private System.Windows.Forms.Label label5;
    }
}
