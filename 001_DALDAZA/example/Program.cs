// Przykład: licencja, limity dzienne, kody dodatkowego czasu, log i wycinanie obrazu.
using System;
using System.Drawing;
using System.Threading;
using DALDAZA;

class Program
{
    static void Main(string[] args)
    {
        new SettingsXMLFile();
        // The license file name comes from the first command-line argument, or CGS when none is
        // given.
        License license = new LicenseXMLFile(args.Length > 0 ? args[0] : "CGS").License;
        Console.WriteLine("Licencja: pełna=" + license.FullVersion + " aktywna=" + license.IsActivated + " instalacja=" + license.InstallationDate.ToString("yyyy-MM-dd"));

        LimitCounter counter = new LimitCounter();
        string user = counter.GetCurrentSessionUserName();
        if (counter.LimitsXMLFile.GetLimitForUser(user) == null)
        {
            // LimitPerDay is in seconds in memory, so 2 * 60 is 120 seconds, saved to limits.xml
            // as 120 / 60 = 2 minutes. The Limit constructor upper-cases the user name, which
            // matches how GetLimitForUser compares.
            counter.LimitsXMLFile.limitList.Add(new Limit(user, 2 * 60, "przykład"));
            counter.IncreaseXMLFile.increaseList.Add(new Increase());
            counter.SaveXML();
        }
        // Fifteen calls of AddTime(60) add 900 in total, well above the 120 set for a newly
        // created limit.
        for (int i = 0; i < 15; i++)
        {
            counter.AddTime(60);
        }
        Console.WriteLine(user + ": " + counter.GetStatsForCurentUser());

        counter.PauseWritingConfig();
        Thread.Sleep(3100);
        counter.AddTime(10);
        Console.WriteLine("Kody: " + counter.IncreaseXMLFile.increaseList.Count);
        counter.CleanData();
        counter.SaveXML();

        AppLog.WriteEventEntry("DALDAZA - przykład zakończony");
        // Cuts a 5 x 5 rectangle from a blank 20 x 10 bitmap; the printed size shows what
        // ClipImage returned.
        Image clip = GraphicOperations.ClipImage(new Bitmap(20, 10), new Rectangle(0, 0, 5, 5));
        Console.WriteLine("Wycinek: " + clip.Width + "x" + clip.Height);
    }
}
