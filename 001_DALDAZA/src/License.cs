/*
 * Holds the license data and decides whether the program runs in full. Activation counts only on
 * the matching computer with a license code that starts with the program code; otherwise a 31-day
 * window from the installation date applies.
 */
using DALDAZA;
using System;

namespace DALDAZA
{
    public class License
    {
        public string LicenseCode { get; set; }
        public string ComputerID { get; set; }
        public string EMail { get; set; }
        public DateTime InstallationDate { get; set; }
        public DateTime ActivationDate { get; set; }
        public bool IsActivated
        {
            get
            {
                string currentComputerID = LocalComputer.GetComputerUniqueCode();
                // Setting true alone is not enough: the getter recomputes the local computer code
                // and checks the code prefix, so the same data on another machine reads false.
                return (currentComputerID == this.ComputerID && this.LicenseCode.StartsWith(programCode) && isActivated);
            }
            set
            {
                this.isActivated = value;
            }
        }

        public bool FullVersion
        {
            get
            {
                if (IsActivated)
                {
                    return true;
                }
                // For example, a program installed 20 days ago passes because Today minus 31 is
                // earlier, while one installed 32 days ago fails.
                if (System.DateTime.Today.AddDays(-31) <= InstallationDate)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        bool isActivated;
        
        private string programCode = "XYZ";

        public License(string licenseCode, string computerID, string eMail, DateTime installationDate, DateTime activationDate, bool isActivated,string programCode)
        {
            this.programCode = programCode.ToUpper();
            this.LicenseCode = licenseCode.ToUpper();
            this.ComputerID = computerID.ToUpper();
            this.EMail = eMail.ToUpper();
            this.ActivationDate = activationDate;
            this.InstallationDate = installationDate;
            this.IsActivated = isActivated;
        }

        /// <summary>
        /// Builds an unactivated license for this computer with the installation date set to today.
        /// </summary>
        public License(string programCode)
        {
            this.programCode = programCode.ToUpper();
            this.LicenseCode = "";
            this.ComputerID = LocalComputer.GetComputerUniqueCode();
            this.EMail = "";
            this.InstallationDate = System.DateTime.Today;
            this.ActivationDate = System.DateTime.MinValue;
            this.IsActivated = false;
        }

    }
}
