/*
 * Exercises the limit-counting, licensing, settings, logging and helper classes directly against
 * files in the test bin directory and the registry. Each LibraryTests instance deletes the limit,
 * day-limit, increase and debug files, turns debug logging on and builds a fresh LimitCounter, so
 * every test starts from empty state. Tests add limits through SetLimit, feed seconds through
 * AddTime, then read the counter's lists, the files on disk, the console or the debug log.
 * TestEnvironment.Install records an install for a code, which switches licence state;
 * PostInstallTests checks the registry entries and files that Install leaves behind.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using DALDAZA;
using ExcelBI;
using Xunit;

namespace Tests
{
    public class LibraryTests
    {
        /// <summary>
        /// Shared path of the debug log, read by tests to see what the library wrote while debug
        /// mode is on.
        /// </summary>
        private static readonly string debugLog = Path.Combine(TestEnvironment.BinDir, "debug.log");
        /// <summary>
        /// Built per test after the state files are deleted; tests reach into its LimitsXMLFile,
        /// DayLimitsXMLFile and IncreaseXMLFile lists and change them in place.
        /// </summary>
        private readonly LimitCounter counter;
        /// <summary>
        /// Session user name as the counter reports it; StatsGiveLimitUsedAndStatusInMinutes checks
        /// that it equals Environment.UserName in upper case.
        /// </summary>
        private readonly string user;

        public LibraryTests()
        {
            TestEnvironment.Init();
            // Deleting these before the counter is built makes it start with no limits, day
            // records, extra-time codes or log; File.Delete does nothing for an absent file, so a
            // first run needs no setup.
            foreach (string file in new[] { "limits.xml", "daylimit.xml", "increase.xml", "debug.log" })
            {
                File.Delete(Path.Combine(TestEnvironment.BinDir, file));
            }
            // Constans.IsDebug is static and SettingsFileSwitchesDebugLog turns it off, so it is
            // set here again; the debug-log assertions depend on it.
            Constans.IsDebug = true;
            counter = new LimitCounter();
            user = counter.GetCurrentSessionUserName();
        }

        /// <summary>
        /// Adds a per-day limit in seconds and saves at once, so separately constructed file
        /// objects see it too; for example 2 minutes becomes 120.
        /// </summary>
        private void SetLimit(string userName, int minutes)
        {
            counter.LimitsXMLFile.limitList.Add(new Limit(userName, minutes * 60, "test"));
            counter.SaveXML();
        }

        /// <summary>
        /// A random code starting with T gives each run its own install record. Before Install the
        /// licence is neither full nor activated, reports an install date 360 days back, and
        /// crossroad.bin holds no License text; once Install records the date, the same code yields
        /// a full but still unactivated licence.
        /// </summary>
        [Fact]
        public void TrialRunsOnlyAfterPostInstallRecordedTheDate()
        {
            string code = "T" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpper();
            License before = new LicenseXMLFile(code).License;
            Assert.False(before.FullVersion);
            Assert.False(before.IsActivated);
            Assert.Equal(DateTime.Today.AddDays(-360), before.InstallationDate);
            string crossroad = Path.Combine(TestEnvironment.BinDir, "crossroad.bin");
            Assert.DoesNotContain("License", File.ReadAllText(crossroad));

            TestEnvironment.Install(code);
            License after = new LicenseXMLFile(code).License;
            Assert.True(after.FullVersion);
            Assert.False(after.IsActivated);
        }

        /// <summary>
        /// With a 120 s limit, fourteen minutes on an unlicensed counter print no logoff and only
        /// log that it was cancelled. After Install("CGS"), a new counter prints nothing for eleven
        /// AddTime calls and prints the logoff for the current user on the twelfth.
        /// </summary>
        [Fact]
        public void OverLimitUserIsLoggedOffAfterGracePeriodOnlyWithFullLicence()
        {
            SetLimit(user, 2);
            // The logoff message goes to Console.Out, so output is captured; the finally block
            // restores the original writer even when an assertion fails.
            StringWriter console = new StringWriter();
            TextWriter oldOut = Console.Out;
            Console.SetOut(console);
            try
            {
                for (int i = 0; i < 14; i++)
                {
                    counter.AddTime(60);
                }
                Assert.Equal("", console.ToString());
                Assert.Contains("LogOff anulowany z powodu braku licencji", File.ReadAllText(debugLog));

                TestEnvironment.Install("CGS");
                LimitCounter licensed = new LimitCounter();
                for (int i = 0; i < 11; i++)
                {
                    licensed.AddTime(60);
                }
                Assert.Equal("", console.ToString());
                licensed.AddTime(60);
                Assert.Contains("Logoff: wylogowanie użytkownika " + Environment.UserName, console.ToString());
            }
            finally
            {
                Console.SetOut(oldOut);
            }
        }

        /// <summary>
        /// Yesterday's record shows 5400 s used against a 3600 s limit, with 2700 s of extra time.
        /// The next AddTime starts a new day: LimitUsed returns to 0, the date becomes today, and
        /// the expected extra time of 840 is 2700 less the 1800 s overuse and the 60 s just added.
        /// </summary>
        [Fact]
        public void NewDayTakesOveruseFromExtraTime()
        {
            SetLimit(user, 60);
            // Run once so the counter holds a day record for the user, which the test then edits
            // in place.
            counter.AddTime(60);
            DayLimit day = counter.DayLimitsXMLFile.GetDayLimitForUser(user);
            day.LimitUsedDate = DateTime.Today.AddDays(-1);
            day.LimitUsed = 5400;
            day.LimitIncrease = 2700;

            counter.AddTime(60);
            Assert.Equal(840, day.LimitIncrease);
            Assert.Equal(0, day.LimitUsed);
            Assert.Equal(DateTime.Today, day.LimitUsedDate);
        }

        /// <summary>
        /// Stats are limit minutes, used minutes and status joined by bars: a 600 s limit and 120 s
        /// of time give 10|2, and pausing changes only the status text.
        /// </summary>
        [Fact]
        public void StatsGiveLimitUsedAndStatusInMinutes()
        {
            SetLimit(user, 10);
            counter.AddTime(120);
            Assert.Equal(Environment.UserName.ToUpper(), user);
            Assert.Equal("10|2|Naliczanie działa", counter.GetStatsForCurentUser());
            counter.ServiceIsPaused = true;
            Assert.Equal("10|2|Naliczanie limitu wstrzymane", counter.GetStatsForCurentUser());
        }

        /// <summary>
        /// After PauseWritingConfig time is not counted, so used minutes stay at 1. Separate file
        /// objects then rewrite both files; after sleeping just over three seconds the next AddTime
        /// rereads them, picking up the 20-minute limit and the single code, and counting resumes,
        /// so used minutes reach 2.
        /// </summary>
        [Fact]
        public void PauseStopsCountingAndRereadsTheFilesAfterThreeSeconds()
        {
            SetLimit(user, 10);
            counter.AddTime(60);
            counter.PauseWritingConfig();
            counter.AddTime(60);
            Assert.StartsWith("10|1|", counter.GetStatsForCurentUser());

            LimitsXMLFile other = new LimitsXMLFile();
            // The files were deleted in the constructor, so index 0 is the user's limit saved by
            // SetLimit.
            other.limitList[0].LimitPerDay = 20 * 60;
            other.SaveXMLToFile();
            IncreaseXMLFile codes = new IncreaseXMLFile();
            codes.increaseList.Add(new Increase());
            codes.SaveXMLToFile();
            Thread.Sleep(3100);

            counter.AddTime(60);
            Assert.Equal(20 * 60, counter.LimitsXMLFile.GetLimitForUser(user).LimitPerDay);
            Assert.Single(counter.IncreaseXMLFile.increaseList);
            Assert.StartsWith("10|2|", counter.GetStatsForCurentUser());
        }

        /// <summary>
        /// INNY gets a day record but its limit is removed from memory only; CleanData drops day
        /// records of users with no limit, and rereading from disk confirms that SaveXML wrote the
        /// trimmed list.
        /// </summary>
        [Fact]
        public void CleanDataDropsDaysOfUsersWithoutLimit()
        {
            SetLimit(user, 10);
            SetLimit("INNY", 10);
            counter.AddTime(60);
            counter.DayLimitsXMLFile.dayLimitList.Add(new DayLimit("INNY", 600, 60, 0, DateTime.Now, ""));
            counter.LimitsXMLFile.limitList.Remove(counter.LimitsXMLFile.GetLimitForUser("INNY"));

            counter.CleanData();
            counter.SaveXML();
            Assert.Equal(new[] { user }, counter.DayLimitsXMLFile.dayLimitList.Select(d => d.UserName));
            DayLimitsXMLFile reread = new DayLimitsXMLFile(new LimitsXMLFile());
            Assert.Equal(new[] { user }, reread.dayLimitList.Select(d => d.UserName));
        }

        /// <summary>
        /// A missing settings file is created with an IsDebug entry; rewriting it with False and
        /// loading again clears the static Constans.IsDebug, after which WriteInfo creates no log.
        /// Setting the flag back makes the next message appear and restores the state other tests
        /// expect.
        /// </summary>
        [Fact]
        public void SettingsFileSwitchesDebugLog()
        {
            string path = Path.Combine(TestEnvironment.NewDir("settings"), "settings.xml");
            new SettingsXMLFile(path);
            Assert.Contains("IsDebug", File.ReadAllText(path));
            File.WriteAllText(path, "<Data><IsDebug Value=\"False\" /></Data>");
            new SettingsXMLFile(path);
            Assert.False(Constans.IsDebug);
            DALDAZA.Debug.WriteInfo("ukryte");
            Assert.False(File.Exists(debugLog));

            Constans.IsDebug = true;
            DALDAZA.Debug.WriteInfo("widoczne");
            Assert.Contains("widoczne", File.ReadAllText(debugLog));
        }

        /// <summary>
        /// The GUID makes the message unique, so finding it proves this call wrote the entry to the
        /// service event log.
        /// </summary>
        [Fact]
        public void EventEntryLandsInTheServiceLog()
        {
            string message = "Wpis " + Guid.NewGuid();
            AppLog.WriteEventEntry(message);
            Assert.Contains(Constans.ServiceEventLog.Entries.Cast<EventLogEntry>(), e => e.Message == message);
        }

        /// <summary>
        /// Codes have Constans.CodeLength characters, differ between instances and carry 30 as
        /// Time. The saved file does not contain a code in plain form, yet reading it back restores
        /// both codes in order along with the expiry date.
        /// </summary>
        [Fact]
        public void ExtraTimeCodesAreRandomAndSurviveSaving()
        {
            Increase first = new Increase();
            Increase second = new Increase();
            Assert.Equal(Constans.CodeLength, first.Code.Length);
            Assert.NotEqual(first.Code, second.Code);
            Assert.Equal(30, first.Time);

            IncreaseXMLFile file = new IncreaseXMLFile();
            file.increaseList.Add(first);
            file.increaseList.Add(second);
            file.SaveXMLToFile();
            Assert.DoesNotContain(first.Code, File.ReadAllText(file.ConfigurationFileName));
            IncreaseXMLFile reread = new IncreaseXMLFile();
            Assert.Equal(new[] { first.Code, second.Code }, reread.increaseList.Select(i => i.Code));
            Assert.Equal(first.ExpireDate, reread.increaseList[0].ExpireDate);
        }

        /// <summary>
        /// The red pixel at (6,3) lies inside the 4x4 rectangle at (5,2), so in the clip it sits at
        /// (6-5, 3-2) = (1,1).
        /// </summary>
        [Fact]
        public void ClipImageCutsTheRectangle()
        {
            Bitmap image = new Bitmap(20, 10);
            image.SetPixel(6, 3, Color.Red);
            Bitmap clip = (Bitmap)GraphicOperations.ClipImage(image, new Rectangle(5, 2, 4, 4));
            Assert.Equal(new Size(4, 4), clip.Size);
            Assert.Equal(Color.Red.ToArgb(), clip.GetPixel(1, 1).ToArgb());
        }

        /// <summary>
        /// With instructions.xml deleted, the first InstructionXML writes its default catalogue,
        /// which includes ExcelStart; a second instance reads that file back with the same count
        /// and the same name and order number for ExcelStart.
        /// </summary>
        [Fact]
        public void CatalogueIsWrittenOnFirstUseAndReadBackUnchanged()
        {
            File.Delete(Path.Combine(TestEnvironment.BinDir, "instructions.xml"));
            InstructionXML first = new InstructionXML();
            Assert.Contains(first.list, i => i.Code == "ExcelStart");
            InstructionXML second = new InstructionXML();
            Assert.Equal(first.list.Count, second.list.Count);
            Assert.Contains(second.list, i => i.Code == "ExcelStart" && i.DisplayName == "Uruchom Excel" && i.OrderNumber == 200);
        }
    }

    public class PostInstallTests
    {
        /// <summary>
        /// Install with a fresh code stores ReaInsDat under the machine key ending in ReaIns plus
        /// the code, which Rijndael.DecryptSimple turns into today's date as yyyy-MM-dd. It
        /// registers edit commands with /e for the METProgram.1 and MEDProgram.1 types, pointing at
        /// the two tools, and recreates crossroad.bin. PostInstall.exe run with INSTALL_ME must
        /// print R and a newline.
        /// </summary>
        [Fact]
        public void RecordsInstallDateAndRegistersEditCommands()
        {
            TestEnvironment.Init();
            string code = "P" + Guid.NewGuid().ToString("N").Substring(0, 5).ToUpper();
            File.Delete(Path.Combine(TestEnvironment.BinDir, "crossroad.bin"));
            TestEnvironment.Install(code);

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\AllaTix\ReaIns" + code);
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Rijndael.DecryptSimple((string)key.GetValue("ReaInsDat")));
            Assert.Equal("\"" + Path.Combine(TestEnvironment.BinDir, "MergeExcelTables.exe") + "\" /e \"%1\"",
                Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"METProgram.1\Shell\edit\command").GetValue(""));
            Assert.Equal("\"" + Path.Combine(TestEnvironment.BinDir, "MergeExcelData.exe") + "\" /e \"%1\"",
                Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"MEDProgram.1\Shell\edit\command").GetValue(""));
            Assert.True(File.Exists(Path.Combine(TestEnvironment.BinDir, "crossroad.bin")));

            Assert.Equal("R\n", TestEnvironment.Run("PostInstall.exe", "INSTALL_ME"));
        }
    }
}
