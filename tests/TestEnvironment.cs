/*
 * Gives the xUnit tests a shared harness: it isolates Mono's registry and event log under a fresh
 * temporary directory, runs built programs under mono, drives WinForms controls and writes or
 * reads Excel workbooks through EPPlus. The static constructor sets the environment variables
 * once, before any member is first used. Child processes started by Run inherit them. Tests run
 * one at a time for the whole assembly because they all share one process environment.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OfficeOpenXml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Wspólne środowisko testów: na czas przebiegu własny rejestr Mono (MONO_REGISTRY_PATH)
    /// i dziennik zdarzeń (MONO_EVENTLOG_TYPE), które dziedziczą też uruchamiane programy.
    /// </summary>
    internal static class TestEnvironment
    {
        public static readonly string BinDir = Path.GetDirectoryName(typeof(TestEnvironment).Assembly.Location);
        /// <summary>
        /// A new GUID per test run keeps each run's registry and event log apart from earlier runs.
        /// </summary>
        private static readonly string root = Path.Combine(Path.GetTempPath(), "daldaza-tests-" + Guid.NewGuid().ToString("N"));

        static TestEnvironment()
        {
            Directory.CreateDirectory(root);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(root, "eventlog"));
        }

        /// <summary>
        /// Calling this forces the static constructor to run, so the variables are set before a
        /// test touches code that reads them.
        /// </summary>
        public static void Init()
        {
        }

        public static string NewDir(string name)
        {
            // Eight hex digits of a GUID go after the name, so asking twice for "data" gives two
            // different directories.
            string dir = Path.Combine(root, name + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Uruchamia program z katalogu testów pod Mono i zwraca jego wyjście.</summary>
        public static string Run(string exe, params string[] args)
        {
            // Every argument is wrapped in double quotes so that spaces inside it survive.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(BinDir, exe) + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                // Output is read to the end before waiting, so the child cannot stall on a full
                // pipe.
                string output = process.StandardOutput.ReadToEnd();
                // A program that runs longer than two minutes, or exits with a nonzero code, fails
                // the test.
                Assert.True(process.WaitForExit(120000), exe + " nie zakończył się");
                Assert.Equal(0, process.ExitCode);
                return output.Replace("\r", "");
            }
        }

        public static void Install(string programCode)
        {
            // Passes only when PostInstall prints exactly the two lines "T" and "S".
            Assert.Equal("T\nS\n", Run("PostInstall.exe", "INSTALL_ME", programCode));
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; when several controls share the name, the last match is
            // used.
            return (T)root.Controls.Find(name, true).Last();
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
            // Pumps the message queue so handlers queued by the click run before the test checks
            // results.
            Application.DoEvents();
        }

        /// <summary>Skoroszyt z arkuszami: nazwa, potem wiersze od A1.</summary>
        public static void WriteWorkbook(string path, params object[] sheets)
        {
            using (ExcelPackage package = new ExcelPackage())
            {
                // The arguments alternate between a sheet name and its object[][] rows, so the
                // loop steps by two.
                for (int s = 0; s < sheets.Length; s += 2)
                {
                    ExcelWorksheet ws = package.Workbook.Worksheets.Add((string)sheets[s]);
                    object[][] rows = (object[][])sheets[s + 1];
                    for (int r = 0; r < rows.Length; r++)
                    {
                        for (int c = 0; c < rows[r].Length; c++)
                        {
                            // EPPlus cells are 1-based, so rows[0][1] goes to B1.
                            ws.Cells[r + 1, c + 1].Value = rows[r][c];
                        }
                    }
                }
                package.SaveAs(new FileInfo(path));
            }
        }

        public static ExcelPackage OpenWorkbook(string path)
        {
            return new ExcelPackage(new FileInfo(path));
        }

        /// <summary>Wartości kolumny od wiersza 1 do ostatniego wypełnionego.</summary>
        public static object[] Column(ExcelWorksheet ws, int column)
        {
            // Empty cells inside this range come back as null.
            return Enumerable.Range(1, ws.Dimension.End.Row).Select(r => ws.Cells[r, column].Value).ToArray();
        }
    }
}
