using System;
using System.Text;
using System.Security.Cryptography;

namespace SylaRix
{
    /// <summary>
    /// Text encoding of licence keys and trial values: AES (CBC, PKCS7) of the UTF-8 text, written
    /// as Base64. EncryptString uses the fixed vector, EncryptStringIV one taken from the given
    /// text (e.g. the hardware ID), so the same text gives another key on another machine.
    /// </summary>
    public static class DataEncryption
    {
        private const string passPhrase = "SylaRix.DataEncryption";

        private static readonly byte[] key = Hash(passPhrase, 32);
        private static readonly byte[] defaultIV = Hash(passPhrase + ".IV", 16);

        /// <summary>
        /// Encrypts text with the fixed vector; null is taken as "".
        /// </summary>
        public static string EncryptString(string text)
        {
            return Encrypt(text, defaultIV);
        }

        /// <summary>
        /// Encrypts text with a vector made from iv; null is taken as "".
        /// </summary>
        public static string EncryptStringIV(string text, string iv)
        {
            return Encrypt(text, Hash(iv ?? "", 16));
        }

        /// <summary>
        /// Decrypts what EncryptString wrote. Text that is not such a value (null, not Base64,
        /// wrong padding) gives string.Empty.
        /// </summary>
        public static string DecryptString(string text)
        {
            try
            {
                byte[] data = Convert.FromBase64String(text);
                using (Aes aes = Aes.Create())
                using (ICryptoTransform t = aes.CreateDecryptor(key, defaultIV))
                {
                    return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string Encrypt(string text, byte[] iv)
        {
            byte[] data = Encoding.UTF8.GetBytes(text ?? "");
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateEncryptor(key, iv))
            {
                return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
            }
        }

        private static byte[] Hash(string text, int length)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                byte[] result = new byte[length];
                Array.Copy(hash, result, length);
                return result;
            }
        }
    }
}
