using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ScanMELVINEX
{
    /// <summary>
    /// Encryption of the scan protocol (UseEncryption): AES with key and IV derived from the
    /// password, the cipher text as Base64.
    /// </summary>
    public static class Encryption
    {
        private static readonly byte[] _salt = Encoding.ASCII.GetBytes("ScanMELVINEX");
        private const int Iterations = 1000;

        public static string EncryptString(string pText, string pPassword)
        {
            using (Aes aes = CreateAes(pPassword))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(pText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// the plain text, or null for a wrong password or text that is no cipher text
        /// </summary>
        public static string DecryptString(string pText, string pPassword)
        {
            try
            {
                using (Aes aes = CreateAes(pPassword))
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] cipher = Convert.FromBase64String(pText);
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static Aes CreateAes(string pPassword)
        {
            using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(pPassword ?? string.Empty, _salt, Iterations))
            {
                Aes aes = Aes.Create();
                aes.Key = keyBytes.GetBytes(32);
                aes.IV = keyBytes.GetBytes(16);
                return aes;
            }
        }
    }
}
