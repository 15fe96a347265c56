/*
 * Encrypts and decrypts stored text values with RijndaelManaged, using its defaults of 128-bit
 * blocks, CBC mode and PKCS7 padding, with a 256-bit key and a fixed IV. Plain text goes in as
 * UTF-8 and comes out as Base64, and DecryptSimple reverses exactly that chain.
 */
using System;
using System.IO;
using System.Text;

namespace DALDAZA
{
    /// <summary>
    /// Szyfrowanie zapisywanych wartości (daylimit.xml, limits.xml, increase.xml, crossroad.bin,
    /// data instalacji w rejestrze). Tekst wchodzi i tekst wychodzi (Base64).
    /// </summary>
    public static class Rijndael
    {
        /// <summary>
        /// Key and IV are computed once from constant seeds, so every value encrypted earlier
        /// decrypts only while these seeds stay unchanged.
        /// </summary>
        private static readonly byte[] key = Derive("DALDAZA.Rijndael.Key", 32);
        private static readonly byte[] iv = Derive("DALDAZA.Rijndael.IV", 16);

        private static byte[] Derive(string seed, int length)
        {
            using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(seed));
                // SHA-256 gives 32 bytes: the key keeps all of them, while for the IV Array.Resize
                // cuts the hash to its first 16.
                Array.Resize(ref hash, length);
                return hash;
            }
        }

        public static string EncryptSimple(string text)
        {
            using (System.Security.Cryptography.RijndaelManaged rijndael = new System.Security.Cryptography.RijndaelManaged())
            using (System.Security.Cryptography.ICryptoTransform encryptor = rijndael.CreateEncryptor(key, iv))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public static string DecryptSimple(string text)
        {
            using (System.Security.Cryptography.RijndaelManaged rijndael = new System.Security.Cryptography.RijndaelManaged())
            using (System.Security.Cryptography.ICryptoTransform decryptor = rijndael.CreateDecryptor(key, iv))
            {
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
