/*
 * Builds random codes of upper-case letters and digits from cryptographic random bytes, one byte
 * per character.
 */
using System.Text;

namespace DALDAZA
{
    /// <summary>
    /// Losowe kody (np. kody dodatkowego czasu), z wielkich liter i cyfr.
    /// </summary>
    public class RandomString
    {
        private const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        public string GetString(int length)
        {
            byte[] random = new byte[length];
            using (System.Security.Cryptography.RandomNumberGenerator rng = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            StringBuilder result = new StringBuilder(length);
            foreach (byte b in random)
            {
                // Each byte is reduced modulo 36 to index chars: byte 200 gives 200 % 36 = 20, the
                // letter U. A length of 0 gives an empty string.
                result.Append(chars[b % chars.Length]);
            }
            return result.ToString();
        }
    }
}
