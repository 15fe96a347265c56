/*
 * Runs as a post-install step. For the INSTALL_ME command it stores an encrypted first-install
 * date under a machine-wide registry key suffixed with the program code, then registers an edit
 * command for two executables in the install folder. Main sets the static code field before
 * StartAfterInstall reads it.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Reflection;

namespace PostInstall
{
    class Program
    {
        static string programCode = "";
        static void Main(string[] args)
        {
            // Exactly two arguments are required, the command and the program code. Otherwise it
            // prints "R" and exits.
            if (args.GetLength(0) != 2)
            {
                Console.WriteLine("R");
                return;
            }
            string command = args[0];
            programCode = args[1];

            // Any other command ends without output.
            if (command == "INSTALL_ME")
            {
                StartAfterInstall();
                Console.WriteLine("S");
                return;
            }
        }

        private static void StartAfterInstall()
        {
            try
            {
                Console.WriteLine("T");
                string registryPath = "Software\\AllaTix\\ReaIns" + programCode;
                RegistryKey localRegistry = Registry.LocalMachine;

                RegistryKey licenseKey = localRegistry.OpenSubKey(registryPath);
                // The date is written only when the key is first created, so a reinstall keeps the
                // original date.
                if (licenseKey == null)
                {
                    licenseKey = localRegistry.CreateSubKey(registryPath);
                    licenseKey.SetValue("ReaInsDat", DALDAZA.Rijndael.EncryptSimple(DateTime.Today.ToString("yyyy-MM-dd")));
                }

                // Both executables are expected in the folder of the running assembly.
                string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                string registerExePath = Path.Combine(exePath, "MergeExcelTables.exe");
                RegisterExtensions("MET", "Scalanie tabel excel", registerExePath);

                registerExePath = Path.Combine(exePath, "MergeExcelData.exe");
                RegisterExtensions("MED", "Scalanie ankiet excel", registerExePath);
            }
            catch
            {
                // An exception skips any registration not yet done. The license step below still
                // runs, and Main still prints "S".
                Console.WriteLine("C");
            }

            try
            {
                new DALDAZA.LicenseXMLFile("MED");
            }
            catch
            {
            }
        }

        private static void RegisterExtensions(string extension, string programName, string programPath)
        {
            RegistryKey key;
            RegistryKey root = Registry.ClassesRoot;

            // Each level is created only if missing, so existing values are never overwritten.
            key = root.OpenSubKey(extension + "Program.1");
            if (key == null)
            {
                key = root.CreateSubKey(extension + "Program.1");
                key.SetValue("", programName);
            }

            key = root.OpenSubKey(extension + "Program.1\\Shell");
            if (key == null)
            {
                key = root.CreateSubKey(extension + "Program.1\\Shell");
                key.SetValue("", "edit");
            }

            key = root.OpenSubKey(extension + "Program.1\\Shell\\edit");
            if (key == null)
            {
                key = root.CreateSubKey(extension + "Program.1\\Shell\\edit");
            }

            key = root.OpenSubKey(extension + "Program.1\\Shell\\edit\\command");
            if (key == null)
            {
                key = root.CreateSubKey(extension + "Program.1\\Shell\\edit\\command");
                // For a path like C:\App\X.exe this gives "C:\App\X.exe" /e "%1".
                string command = "\"" + programPath + "\" /e \"%1\"";
                key.SetValue("", command);
            }
        }
    }
}
