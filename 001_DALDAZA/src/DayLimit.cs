/*
 * Holds one user's daily time record in seconds: base limit, time used, extra granted time and the
 * date the usage belongs to, with second and minute views over those same three fields.
 */
using System;
using System.ComponentModel;

namespace DALDAZA
{
    public class DayLimit 
    {
        public string UserName { get; set; }
        /// <summary>
        /// liczony w sekundach
        /// </summary>
        public int LimitPerDay { get; set; }
        /// <summary>
        /// liczony w sekundach
        /// </summary>
        public int LimitUsed { get; set; }
        /// <summary>
        /// Extra seconds granted on top of LimitPerDay; at a day change DayLimitsXMLFile carries
        /// them forward minus any overuse.
        /// </summary>
        public int LimitIncrease { get; set; }
        public DateTime LimitUsedDate { get; set; }
        public string Description { get; set; }

        public int LimitPerDaySeconds
        {
            get { return LimitPerDay; }
            set { LimitPerDay = value; }
        }
        /// <summary>
        /// The minute views use integer division, so 150 stored seconds read as 2 minutes, and
        /// setting 2 minutes stores 120 seconds.
        /// </summary>
        public int LimitPerDayMinutes
        {
            get { return LimitPerDay / 60; }
            set { LimitPerDay = value * 60; }
        }
        public int LimitUsedSeconds
        {
            get { return LimitUsed; }
            set { LimitUsed = value; }
        }
        public int LimitUsedMinutes
        {
            get { return LimitUsed / 60; }
            set { LimitUsed =value *60; }
        }
        public int LimitIncreaseSeconds
        {
            get { return LimitIncrease; }
            set { LimitIncrease = value; }
        }
        public int LimitIncreaseMinutes
        {
            get { return LimitIncrease / 60; }
            set { LimitIncrease = value * 60; }
        }


        public DayLimit(string userName, int limitPerDay,int limitUsed,int limitIncrease, System.DateTime limitUsedDate,string description)
        {
            // The name is upper-cased so that lookups comparing upper-cased names match; a null
            // name throws here.
            this.UserName = userName.ToUpper();
            this.LimitPerDay = limitPerDay;
            this.LimitUsed = limitUsed;
            this.LimitUsedDate = limitUsedDate;
            this.LimitIncrease = limitIncrease;
            this.Description = description;
        }

    }
}
