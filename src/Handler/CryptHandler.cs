using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace TelreNor.Handler
{
    /// <summary>
    /// Encrypts the XML documents stored in the database: AES-256 in CBC mode with a key derived
    /// from DbHandler.getPassPhrase(). The stored text is Base64 of a fresh random IV followed by
    /// the cipher text.
    /// </summary>
    public class CryptHandler
    {
        private static readonly byte[] SALT = Encoding.UTF8.GetBytes("TELRENOR Vertragsverwaltung");
        private const int ITERATIONS = 1000;

        private readonly byte[] _key;

        // Without a pass phrase the one of the database (DbHandler.getPassPhrase) is used.
        public CryptHandler(string passPhrase = null)
        {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(passPhrase ?? DbHandler.getPassPhrase(), SALT, ITERATIONS))
            {
                _key = kdf.GetBytes(32);
            }
        }

        public string doEncrypt(string plainText)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = _key;
                aes.GenerateIV();

                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] data = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(data, 0, data.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public string doDecrypt(string cipherText)
        {
            byte[] data = Convert.FromBase64String(cipherText);

            using (Aes aes = Aes.Create())
            {
                aes.Key = _key;
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;

                using (ICryptoTransform dec = aes.CreateDecryptor())
                {
                    byte[] plain = dec.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }
    }
}
