using System;
using System.IO;
using System.Reflection;

namespace DALDAZA
{
    /// <summary>
    /// Diagnostyka: dopisuje wiersz do debug.log obok biblioteki, tylko gdy Constans.IsDebug.
    /// </summary>
    public static class Debug
    {
        public static void WriteInfo(string info)
        {
            if (!Constans.IsDebug)
            {
                return;
            }
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            File.AppendAllText(Path.Combine(path, "debug.log"), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + info + Environment.NewLine);
        }
    }
}
