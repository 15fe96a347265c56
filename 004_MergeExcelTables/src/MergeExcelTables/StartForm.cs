/*
 * Hosts a five-step wizard that builds one MergeDefinition, showing each step as a borderless
 * child form docked inside pnlMain. The load handler closes the splash window and opens step one.
 * Each step then calls one of the StartWizard methods with the shared definition to move forward
 * or back, and closes itself afterwards. The same MergeDefinition instance travels through every
 * step, so the values one step saves are what the next step loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DALDAZA;

namespace MergeExcelTables
{
    public partial class StartForm : Form
    {
        #region Public Constants
        public static string METVersion = "1.2.1";
        public static string METDate = "2015-02-21";
        #endregion

        #region Private Attributes

        /// <summary>
        /// Splash window passed in by the caller; it may be null, in which case nothing is closed
        /// on load.
        /// </summary>
        private Splash splash;
        MergeDefinition mergeDefinition = new MergeDefinition();
        /// <summary>
        /// Step count given to every step, so each one can disable Next on the last step and show
        /// its position.
        /// </summary>
        int maxWizardNumber = 5;
        /// <summary>
        /// Each StartWizard method updates this before building its step, and the step form
        /// receives it as its own position.
        /// </summary>
        int currentWizardNumber = 1;

        // License variables
        public LicenseXMLFile licenseFile;
        #endregion

        #region Constructors
        /// <summary>
        /// The incoming definition replaces the default one from the field initializer. It is
        /// assigned before InitializeComponent, so it is ready when Load fires.
        /// </summary>
        public StartForm(MergeDefinition startMergeDefinition, Splash splash)
        {
            mergeDefinition = startMergeDefinition;
            this.splash = splash;
            InitializeComponent();
        }
        #endregion

        private void StartForm_Load(object sender, EventArgs e)
        {
            licenseFile = new LicenseXMLFile("MED");  // License file
            if (splash != null) {
                splash.Close();
            }
            StartWizardSource(mergeDefinition);
        }

        public void StartWizardSource(MergeDefinition mergeDefinition)
        {
            currentWizardNumber = 1;
            WizardSource newForm = new WizardSource(mergeDefinition, maxWizardNumber, currentWizardNumber, this);
            // Setting TopLevel to false before adding the form to the panel lets a Form be hosted
            // as a child control; docking it to fill makes it cover the whole panel.
            newForm.TopLevel = false;
            pnlMain.Controls.Add(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
        }

        /// <summary>
        /// Same hosting steps as StartWizardSource, for step two; StartWizardMatching,
        /// StartWizardPost and StartWizardSave repeat them for steps three to five.
        /// </summary>
        public void StartWizardDestination(MergeDefinition mergeDefinition)
        {
            currentWizardNumber = 2;
            WizardDestination newForm = new WizardDestination(mergeDefinition, maxWizardNumber, currentWizardNumber, this);
            newForm.TopLevel = false;
            pnlMain.Controls.Add(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
        }

        public void StartWizardMatching(MergeDefinition mergeDefinition)
        {
            currentWizardNumber = 3;
            WizardMatching newForm = new WizardMatching(mergeDefinition, maxWizardNumber, currentWizardNumber, this);
            newForm.TopLevel = false;
            pnlMain.Controls.Add(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
        }

        public void StartWizardPost(MergeDefinition mergeDefinition)
        {
            currentWizardNumber = 4;
            WizardPost newForm = new WizardPost(mergeDefinition, maxWizardNumber, currentWizardNumber, this);
            newForm.TopLevel = false;
            pnlMain.Controls.Add(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
        }

        public void StartWizardSave(MergeDefinition mergeDefinition)
        {
            currentWizardNumber = 5;
            WizardSave newForm = new WizardSave(mergeDefinition, maxWizardNumber, currentWizardNumber, this);
            newForm.TopLevel = false;
            pnlMain.Controls.Add(newForm);
            newForm.FormBorderStyle = FormBorderStyle.None;
            newForm.Dock = DockStyle.Fill;
            newForm.Show();
        }
    }
}
