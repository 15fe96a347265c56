/*
 * Describes one grant of extra time, identified by an upper-cased code, with its length, expiry,
 * description and printed flag.
 */
using System;
using System.Text;

namespace DALDAZA
{
    public class Increase
    {
        public string Code { get; set; }
        public int Time { get; set; }
        public DateTime ExpireDate { get; set; }
        public string Description { get; set; }
        public bool WasPrinted { get; set; }

        public Increase(string code, int time, DateTime expireDate, string description, bool wasPrinted)
        {
            this.Code = code.ToUpper();
            this.Time = time;
            this.ExpireDate = expireDate;
            this.Description = description;
            this.WasPrinted = wasPrinted;
        }
        /// <summary>
        /// Defaults to a random code of Constans.CodeLength characters, 30 minutes, expiry at
        /// DateTime.MaxValue's date and not printed.
        /// </summary>
        public Increase()
        {
            RandomString rString = new RandomString();
            this.Code = rString.GetString(Constans.CodeLength);
            this.Time = 30;//min
           this.ExpireDate =DateTime.MaxValue.Date;
           this.Description = "";
           this.WasPrinted = false;
        }

    }
}
