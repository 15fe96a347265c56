/*
 * Shared static settings plus a lazily created event log for AppLog; other classes read and change
 * these values directly.
 */
using System.Diagnostics;

namespace DALDAZA
{
    public static class Constans
    {
        private static EventLog serviceEventLog;

        public static EventLog ServiceEventLog
        {
            get {
                // Created on first read against the Application log; an empty ServiceName uses the
                // source "Installer".
                if (serviceEventLog == null)
                {
                    serviceEventLog = new System.Diagnostics.EventLog("Application");
                    serviceEventLog.Source = ServiceName == ""? "Installer":ServiceName;
                }
                return Constans.serviceEventLog; }
            set 
            {
                Constans.serviceEventLog = value;
            }
        }
        public static string ServiceName = "Child Guardian Service";
        public static bool IsDebug = true;
        /// <summary>
        /// Milliseconds per tick; LimitCounter divides this by 1000, so 10000 counts 10 grace
        /// seconds per check.
        /// </summary>
        public static double TimerInterval = 10000;
        public static int[] WarningsTable = { 15,10,5,3,2,1 };
        public static int CodeLength = 6;
    }
}
