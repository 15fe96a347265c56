using System;
using System.Text;

namespace DALDAZA
{
    /// <summary>
    /// Identyfikator komputera, z którym porównywana jest aktywacja licencji.
    /// </summary>
    public static class LocalComputer
    {
        /// <summary>
        /// Skrót nazwy komputera, wielkimi literami, bo License porównuje go z ComputerID
        /// zapisanym wielkimi literami.
        /// </summary>
        public static string GetComputerUniqueCode()
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName.ToUpper()));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
