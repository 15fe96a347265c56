/*
 * Writes messages to the shared event log from Constans.ServiceEventLog, either with a
 * caller-chosen type, ID and category or with fixed defaults.
 */
using System.Diagnostics;
using System.ServiceProcess;

namespace DALDAZA
{
    public static class AppLog
    {
        public static void WriteEventEntry(string Message, EventLogEntryType EventType, int ID, short Category)
        {
            DALDAZA.Constans.ServiceEventLog.WriteEntry(Message,EventType,ID,Category);
        }
        /// <summary>
        /// Defaults are an Information entry with event ID 100 and category 1.
        /// </summary>
        public static void WriteEventEntry(string Message)
        {
            DALDAZA.Constans.ServiceEventLog.WriteEntry(Message, EventLogEntryType.Information, 100, 1);
        }

    }
}
