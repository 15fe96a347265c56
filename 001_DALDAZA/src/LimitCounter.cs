/*
 * Drives time accounting for every active Windows session, which it enumerates through Cassia's
 * TerminalServicesManager. Each AddTime tick charges the tick to every active user through
 * DayLimitsXMLFile, checks whether that user must be logged off and saves the day file once. A
 * logoff needs an exhausted limit, an expired GracePeriod and a FullVersion license.
 * PauseWritingConfig saves all files and suspends ticks, and the first tick more than three
 * seconds later rereads limits, day limits and increases from disk.
 */
using System;
using System.ComponentModel;
using Cassia;
using DALDAZA;
using System.Diagnostics;
using System.Linq;

namespace DALDAZA
{
    public class LimitCounter
    {
        private LimitsXMLFile limitsXMLFile;
        private IncreaseXMLFile increaseXMLFile;
        private DayLimitsXMLFile dayLimitsXMLFile;

        private LicenseXMLFile licenseXMLFile;
        private SettingsXMLFile settingsXMLFile;

        private GracePeriod gracePeriod;

        private bool serviceIsPaused;

        public LimitsXMLFile LimitsXMLFile
        {
            get { return limitsXMLFile; }
            set { limitsXMLFile = value; }
        }
        public IncreaseXMLFile IncreaseXMLFile
        {
            get { return increaseXMLFile; }
            set { increaseXMLFile = value; }
        }
        public DayLimitsXMLFile DayLimitsXMLFile
        {
            get { return dayLimitsXMLFile; }
            set { dayLimitsXMLFile = value; }
        }
        public GracePeriod GracePeriod
        {
            get { return gracePeriod; }
            set { gracePeriod = value; }
        }
        public bool ServiceIsPaused
        {
            get { return serviceIsPaused; }
            set { serviceIsPaused = value; }
        }
        /// <summary>
        /// DateTime.MinValue means no pause is running; any other value is when PauseWritingConfig
        /// started one.
        /// </summary>
        DateTime PauseWritingConfigTimeStart=DateTime.MinValue;

        public LimitCounter()
        {
            gracePeriod = new GracePeriod();
            settingsXMLFile = new SettingsXMLFile();
            licenseXMLFile = new LicenseXMLFile("CGS");
            // The limits file must exist before DayLimitsXMLFile, whose constructor filters day
            // records against limitsXMLFile.limitList; SettingsXMLFile loads Constans.IsDebug as
            // it is built.
            limitsXMLFile = new LimitsXMLFile();
            increaseXMLFile = new IncreaseXMLFile();
            dayLimitsXMLFile = new DayLimitsXMLFile(limitsXMLFile);
        }

        public void AddTime(int timeIncrement)
        {
            // Tries to end a pause first; if the pause is under three seconds old, the tick is
            // dropped and no time is counted.
            if (PauseWritingConfigTimeStart != DateTime.MinValue)
            {
                RereadConfigAndStartWritingConfig();
            }
            if (PauseWritingConfigTimeStart != DateTime.MinValue)//nadal uruchomiona pauza
            {
                return;
            }
            // A Cassia or file error ends the tick early and is only logged.
            try
            {
                bool wasSaved = false;
                ITerminalServicesManager manager = new TerminalServicesManager();
                using (ITerminalServer server = manager.GetLocalServer())
                {
                    // open the server
                    server.Open();
                    foreach (ITerminalServicesSession session in server.GetSessions())
                    {
                        if (session.ConnectionState == ConnectionState.Active)
                        {
                            //adduser time
                            Debug.WriteInfo("+++AddTime dla " + session.UserName.ToUpper());
                            // Once any user has been charged, wasSaved stays true, so
                            // CheckLogOutCondition also runs for later sessions and the file is
                            // written once after the loop.
                            wasSaved = dayLimitsXMLFile.SaveTime(session.UserName.ToUpper(), timeIncrement) || wasSaved;
                            if (wasSaved)
                            { //sprawdzanie czy nie powinien zostać wylogowany
                                CheckLogOutCondition(session.UserName.ToUpper(), session);
                            }
                        }
                    }
                    server.Close();
                }
                if (wasSaved)
                {
                    dayLimitsXMLFile.SaveXMLToFile();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteInfo("AddTime error: " + ex.Message);
            }
        }
        /// <summary>
        /// sprawdza limity podanego uzytkownika i jesli warkunek spelniony to wylogowuje 
        /// </summary>
        private bool CheckLogOutCondition(string userName, ITerminalServicesSession session)
        {
            bool logOutCondition = dayLimitsXMLFile.CheckLogOutCondition(userName,session);
            if (!logOutCondition)
            {
                return logOutCondition;
            }
            bool gracePeriodOk = gracePeriod.IsItGracePeriod(userName, (int)Constans.TimerInterval/1000);
            if (gracePeriodOk)
            {
                logOutCondition = false;
                Debug.WriteInfo("+++++LogOff anulowane ze wzgledu na GracePeriod");
            }
            if (logOutCondition)
            {
                if (licenseXMLFile.License.FullVersion)
                {
                    Debug.WriteInfo("+++++LogOff wylogowanie użytkownika z powodu przekroczenia limitu czasowego");
                    AppLog.WriteEventEntry("ChildGuardianService - LogOut user: " + userName);
                    session.Logoff(false);
                }
                else
                {
                    logOutCondition = false;
                    Debug.WriteInfo("+++++LogOff anulowany z powodu braku licencji");
                }
            }
            return logOutCondition;
        }
        /// <summary>
        /// Returns limit|used|status text; with several active sessions the last one wins, and with
        /// none only "|" and the status remain.
        /// </summary>
        public string GetStatsForCurentUser()
        {
            string result = "";
            try
            {
                ITerminalServicesManager manager = new TerminalServicesManager();
                using (ITerminalServer server = manager.GetLocalServer())
                {
                    // open the server
                    server.Open();
                    foreach (ITerminalServicesSession session in server.GetSessions())
                    {
                        if (session.ConnectionState == ConnectionState.Active)
                        {
                            Debug.WriteInfo("++++CurrentUser=" + session.UserName.ToUpper());
                            result  = dayLimitsXMLFile.GetTime(session.UserName.ToUpper());
                        }
                    }
                    server.Close();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteInfo("GetStatsForCurrenUser error: " + ex.Message);
            }
            if (serviceIsPaused)
            {
                result += "|Naliczanie limitu wstrzymane";
            }
            else
            {
                result += "|Naliczanie działa";
            }
            return result;
        }
        /// <summary>
        /// Saves all three files, then marks the pause start; AddTime skips ticks until the pause
        /// is more than three seconds old.
        /// </summary>
        public void PauseWritingConfig()
        {
            SaveXML();
            PauseWritingConfigTimeStart = DateTime.Now;
            Debug.WriteInfo("++++REREADCONFIG Nowy czas pauzy " + PauseWritingConfigTimeStart.ToString());
        }
        private void RereadConfigAndStartWritingConfig()
        {
            if (PauseWritingConfigTimeStart == DateTime.MinValue)//nie była uruchomiona pauza ... nie rób nic
            {
                return;
            }
            if (PauseWritingConfigTimeStart.AddSeconds(3) < DateTime.Now)
            {
                Debug.WriteInfo("++++REREADCONFIG Pauza anulowana" + DateTime.Now.ToString());
                PauseWritingConfigTimeStart = DateTime.MinValue;
                // Limits must be reread first, because DayLimitsXMLFile.ReadXMLFromFile filters
                // against the newly loaded limit list.
                limitsXMLFile.ReadXMLFromFile();
                dayLimitsXMLFile.ReadXMLFromFile();
                increaseXMLFile.ReadXMLFromFile();
            }
        }
        public void SaveXML()
        {
            increaseXMLFile.SaveXMLToFile();
            dayLimitsXMLFile.SaveXMLToFile();
            limitsXMLFile.SaveXMLToFile();
        }
        /// <summary>
        /// Blanks the names of day records whose user has no limit, writes the file, which skips
        /// blank names, and rereads it so the list is rebuilt without those records.
        /// </summary>
        public void CleanData()
        {
            foreach (DayLimit dl in dayLimitsXMLFile.dayLimitList)
            {
                Limit l = limitsXMLFile.limitList.Where((s)=>{return s.UserName.ToUpper()==dl.UserName.ToUpper();}).FirstOrDefault();
                if (l == null)// je ze limit nie istnieje to wsadz do UserName ""
                {
                    dl.UserName = "";
                }
            }
            dayLimitsXMLFile.SaveXMLToFile();
            dayLimitsXMLFile.ReadXMLFromFile();
        }

        /// <summary>
        /// Returns the first active session's user upper-cased, or an empty string when none is
        /// active; Cassia errors are not caught here.
        /// </summary>
        public string GetCurrentSessionUserName()
        {
            string currentUserName="";
            ITerminalServicesManager manager = new TerminalServicesManager();
            using (ITerminalServer server = manager.GetLocalServer())
            {
                // open the server
                server.Open();
                foreach (ITerminalServicesSession session in server.GetSessions())
                {
                    if (session.ConnectionState == ConnectionState.Active)
                    {
                        currentUserName = session.UserName.ToUpper();
                        break;
                    }
                }
                server.Close();
            }
            return currentUserName;
        }


    }
}
