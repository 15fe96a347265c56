/*
 * Grants a reprieve before logout: while checks arrive for the same user name their seconds add
 * up, and the reprieve holds until the total reaches GracePeriodTimeSec.
 */
namespace DALDAZA
{
    public class GracePeriod
    {
        public int GracePeriodTimeSec = 120;
        public int UsedGracePeriodTime;
        public string PreviousUserName = "";

        public GracePeriod()
        {
        }

        /// <summary>
        /// Sprawdza czy od wylogowania jakiegos usera nie minalo GracePeriodTime sec
        /// </summary>
        public bool IsItGracePeriod(string currenUserName, int timeToAdd)
        {
            // A different name restarts the count from zero.
            if (currenUserName != PreviousUserName)
            {
                PreviousUserName = currenUserName;
                UsedGracePeriodTime = 0;
            }
            UsedGracePeriodTime += timeToAdd;
            // With 10-second steps, calls 1 to 11 return true (totals 10 to 110) and the twelfth,
            // at 120, returns false.
            if (UsedGracePeriodTime < GracePeriodTimeSec)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
