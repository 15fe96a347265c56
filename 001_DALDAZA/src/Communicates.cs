/*
 * Holds the string constants shared by both ends of a named-pipe exchange: the pipe name plus the
 * command and reply words, including the text returned for an unrecognised command.
 */
using System.ServiceProcess;

namespace DALDAZA
{
    public class Communicates
    {
        /// <summary>
        /// Serwer named pipe musi być nazwą usługi 
        /// </summary>
        public const string NamedPipeServerName = "CGSIN";
        public const string GetTime = "GetTime";
        public const string RereadConfig = "RereadConfig";
        public const string ok = "ok";
        public const string okPipe = "OK|";
        public const string Bad = "Bad";
        public const string TryIncrease = "TryIncrease";
        public const string GetCode = "GetCode";
        public const string Sorry = "Sorry - not proper command";
        public const string Pause = "Pause";
        public const string Start = "Start";
    }

}
