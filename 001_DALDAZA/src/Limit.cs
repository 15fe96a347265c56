namespace DALDAZA
{
    /// <summary>
    /// Dzienny limit użytkownika; LimitPerDay liczony w sekundach.
    /// </summary>
    public class Limit
    {
        public string UserName { get; set; }
        /// <summary>
        /// liczony w sekundach
        /// </summary>
        public int LimitPerDay { get; set; }
        public string Description { get; set; }

        public Limit(string userName, int limitPerDay, string description)
        {
            this.UserName = userName.ToUpper();
            this.LimitPerDay = limitPerDay;
            this.Description = description;
        }
    }
}
