/*
 * Keeps each user's daily usage in daylimit.xml beside the executing assembly, with each attribute
 * passed through Rijndael.EncryptSimple and stored in minutes, and held in memory in seconds.
 * Every record must match a user in the LimitsXMLFile list: records without one are dropped on
 * read and skipped on save. LimitCounter calls SaveTime for each active user on every tick, then
 * CheckLogOutCondition, and writes the file once per tick. SaveTime also rolls a record over to a
 * new day, and GetTime formats totals as limit|used minutes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml;
using System.Reflection;
using System.IO;
using Cassia;

namespace DALDAZA
{
    public class DayLimitsXMLFile
    {
        public string ConfigurationFileName
        {
            get { return configurationFileName; }
        }
        private string configurationFileName = "";

        LimitsXMLFile limitsXMLFile;
        /// <summary>
        /// Rebuilt from scratch on every read; LimitCounter.CleanData also walks it directly.
        /// </summary>
        public BindingList<DayLimit> dayLimitList;

        /// <summary>
        /// The limits file must already be loaded, because reading filters records against its
        /// limitList.
        /// </summary>
        public DayLimitsXMLFile(LimitsXMLFile limitsXMLFile)
        {
            this.limitsXMLFile = limitsXMLFile;
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            configurationFileName = Path.Combine(path, "daylimit.xml");
            ReadXMLFromFile();
        }

        public void ReadXMLFromFile()
        {
            // The list is replaced before the existence check, so a missing file leaves an empty
            // list rather than stale records.
            dayLimitList = new BindingList<DayLimit>();
            if (!File.Exists(configurationFileName))
            {
                return;
            }
            XmlTextReader xmlRead = new XmlTextReader(configurationFileName);
            try
            {
                while (xmlRead.Read())
                {
                    switch (xmlRead.NodeType)
                    {
                        case XmlNodeType.Element: // The node is an element.

                            if (xmlRead.Name == "Limit")
                            {
                                // Attributes hold minutes, so each numeric value is multiplied by
                                // 60; a value rejected by int.Parse or DateTime.Parse throws out
                                // of the loop and leaves the list partly filled, while finally
                                // still closes the reader.
                                DayLimit item = new DayLimit(
                                     Rijndael.DecryptSimple(xmlRead.GetAttribute("UserName")).ToUpper(),
                                    int.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("LimitPerDay")))*60,
                                    int.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("LimitUsed")))*60,
                                    int.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("LimitIncrease")))*60,
                                      DateTime.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("LimitUsedDate"))),
                                      Rijndael.DecryptSimple(xmlRead.GetAttribute("Description"))
                                    );
                                //sprawdź czy w limitach istnieje limit dla użytkownika
                                Limit l = limitsXMLFile.limitList.Where((x)=>{return x.UserName==item.UserName;}).FirstOrDefault();
                                // Only users that still have a limit are kept; a second Limit
                                // element for the same user adds a second record, which the
                                // FirstOrDefault lookups never reach.
                                if (l != null)
                                {
                                    dayLimitList.Add(item);
                                }
                            }
                            break;
                    }
                }
            }
            finally
            {
                xmlRead.Close();
            }
        }
        public void SaveXMLToFile()
        {
            XmlTextWriter xmlWriter = new XmlTextWriter(configurationFileName, Encoding.Unicode);
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Data");
            foreach (DayLimit l in dayLimitList)
            {//sprawdz czy w limitach istnieje limit dla użytkownika
                // Blank names mark records that LimitCounter.CleanData removed.
                if (l.UserName == "")
                {
                    continue;//nastepny
                }
                Limit limit = limitsXMLFile.limitList.Where((x)=>{return x.UserName==l.UserName;}).FirstOrDefault();
                if (limit == null)
                {
                    continue;//nie zapisuj ... idz do nastepnego
                }
                xmlWriter.WriteStartElement("Limit");
                xmlWriter.WriteStartAttribute("UserName");
                xmlWriter.WriteString(Rijndael.EncryptSimple(l.UserName.ToUpper()));
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("LimitPerDay");
                // Seconds become whole minutes by integer division; for example, 3,659 seconds are
                // written as 60 and read back as 3,600.
                xmlWriter.WriteString(Rijndael.EncryptSimple((l.LimitPerDay/60).ToString()));
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("LimitUsed");
                xmlWriter.WriteString(Rijndael.EncryptSimple((l.LimitUsed/60).ToString()));
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("LimitIncrease");
                xmlWriter.WriteString(Rijndael.EncryptSimple((l.LimitIncrease/60).ToString()));
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("LimitUsedDate");
                xmlWriter.WriteString(Rijndael.EncryptSimple(l.LimitUsedDate.ToString()));
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("Description");
                xmlWriter.WriteString(Rijndael.EncryptSimple(l.Description));
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            xmlWriter.Flush();
            xmlWriter.Close();
        }

        /// <summary>
        /// Finds the record case-insensitively and returns true when limit plus extra time minus
        /// used time is zero or less; for example, 3,600 + 600 − 4,200 = 0 gives true. A user
        /// without a record is not flagged.
        /// </summary>
        public bool CheckLogOutCondition(string userName, ITerminalServicesSession session)
        {
            //znajdź odpowiedni rekord w tabeli DayLimit
            DayLimit dayLimit = dayLimitList.Where((s) =>{return s.UserName.ToUpper()==userName.ToUpper();}).FirstOrDefault();
            bool logOut = false;
            if (dayLimit != null)
            {//wylacz usere jesli wymagane ... 
                int timeToLogOff = (dayLimit.LimitPerDay + dayLimit.LimitIncrease) - dayLimit.LimitUsed;
                if (timeToLogOff <= 0)
                {
                    return true;//logOutuser
                }
            }
            return logOut;
        }

        /// <summary>
        /// Adds the tick's seconds to the user's record, creating the record from the limits file
        /// if needed, and returns false only when the user has no limit. The increment is added
        /// before the day check, so on the first tick of a new day it counts toward the previous
        /// day's overuse and is then cleared by BilansOfDay.
        /// </summary>
        public bool SaveTime(string userName, int timeIncrement)
        {
            //znajdź odpowiedni rekord w tabeli DayLimit
            DayLimit limit = dayLimitList.Where((s)=>{return s.UserName.ToUpper()==userName.ToUpper();}).FirstOrDefault();
            if (limit == null)
            {//jesli rekordu nie ma to dodaj nowy
                limit = InsertRecordForUser(userName);
            }
            bool wasSaved = false;
            if (limit != null)
            {//rekord jest ... można dodawać
                limit.LimitUsed = limit.LimitUsed + timeIncrement;
                wasSaved = true;
                // A day change is detected by comparing the yyyy-MM-dd strings of LimitUsedDate
                // and now.
                if (limit.LimitUsedDate.ToString("yyyy-MM-dd") != System.DateTime.Now.ToString("yyyy-MM-dd"))
                { //jesli nastoąpiła zmiana dnia ... odlicza bilans dnia ... zeruje LimitUsed i xet LimitUsedDate 
                    BilansOfDay(ref limit);
                }
            }
            return wasSaved;
        }
        /// <summary>
        /// Closes a day: overuse is the time used beyond the old base limit, and it is taken from
        /// the extra time but never below zero. For example, limit 3,600, used 4,200 and extra
        /// 1,800 give overuse 600 and extra 1,200. Used time then resets to 0, and the base limit
        /// is refreshed from the limits file, or set to 0 with false returned when the user has no
        /// limit.
        /// </summary>
        private bool BilansOfDay(ref DayLimit dayLimit)
        {
            Debug.WriteInfo("++++Bilans dnia przed "+dayLimit.LimitIncreaseMinutes.ToString()+"/"+dayLimit.LimitPerDayMinutes.ToString()+"/"+dayLimit.LimitUsedMinutes.ToString()+"/"+dayLimit.LimitUsedDate.ToString("yyyy-MM-dd"));
            bool result = false;
            int limitIncrease = dayLimit.LimitIncrease;
            int overuse = Math.Max(dayLimit.LimitUsed - dayLimit.LimitPerDay, 0);
            limitIncrease = Math.Max(dayLimit.LimitIncreaseSeconds - overuse, 0);
            dayLimit.LimitUsed = 0;
            dayLimit.LimitIncrease = limitIncrease;
            dayLimit.LimitUsedDate = DateTime.Today;
            Limit limit = limitsXMLFile.GetLimitForUser(dayLimit.UserName.ToUpper());
            if (limit != null)
            {
                dayLimit.LimitPerDay = limit.LimitPerDay;
                result = true;
            }
            else
            {
                dayLimit.LimitPerDay = 0;
                result = false;
            }
            Debug.WriteInfo("++++Bilans dnia    po "+dayLimit.LimitIncreaseMinutes.ToString()+"/"+dayLimit.LimitPerDayMinutes.ToString()+"/"+dayLimit.LimitUsedMinutes.ToString()+"/"+dayLimit.LimitUsedDate.ToString("yyyy-MM-dd"));
            return result;
        }
        /// <summary>
        /// Creates a zero-usage record from the user's Limit entry and saves the whole file at
        /// once; it returns null and adds nothing when the user has no limit.
        /// </summary>
        private DayLimit InsertRecordForUser(string userName)
        {
            DayLimit result = null;
            Limit limit = limitsXMLFile.GetLimitForUser(userName.ToUpper());
            if (limit != null)
            {
                result = new DayLimit(limit.UserName, limit.LimitPerDay, 0, 0, DateTime.Now, limit.Description);
                dayLimitList.Add(result);
                SaveXMLToFile();
            }
            return result;
        }

        /// <summary>
        /// Funkcja zwraca czas dla usera w układzie Limit | Used
        /// </summary>
        public string GetTime(string userName)
        {
            string result = "";
            DayLimit dayLimit = dayLimitList.Where((s) => { return s.UserName.ToUpper() == userName.ToUpper(); }).FirstOrDefault();
            if (dayLimit == null)
            {//jesli rekordu nie ma to dodaj nowy
                dayLimit = InsertRecordForUser(userName);
            }
            if (dayLimit != null)
            {//rekord jest ... można Zwrócić Wyniki
                // Both values are whole minutes: limit 3,600 plus extra 600 with 1,500 used gives
                // "70|25", and a user without a limit gets "0|0".
                result = ((dayLimit.LimitPerDay+dayLimit.LimitIncrease)/60).ToString()+"|"+ (dayLimit.LimitUsed/60).ToString();
            }
            else
            {
                result = "0|0";
            }
            return result;
        }

        public DayLimit GetDayLimitForUser(string userName)
        {
            // Stored names are upper-cased but userName is compared as given, so callers must pass
            // it upper-cased.
            DayLimit dayLimit = this.dayLimitList.Where((s)=>{return s.UserName.ToUpper()==userName;}).FirstOrDefault(); 
            if (dayLimit != null)
            {
                return dayLimit;
            }
            else
            {
                return null;
            }
        }

    }
}
