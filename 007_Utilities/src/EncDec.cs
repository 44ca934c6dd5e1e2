using System;
using System.Security.Cryptography;
using System.Text;

namespace Utilities
{
    /// <summary>
    /// Symmetric encryption of text with Triple DES (64-bit blocks, ECB, PKCS7 padding). The
    /// result is Base64 text. With useHashing the key text is first hashed with MD5 into a 16-byte
    /// key; otherwise its UTF-8 bytes are the key.
    /// </summary>
    public static class EncDec
    {
        public static string Encrypt(string text, bool useHashing, string key)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (TripleDESCryptoServiceProvider tdes = CreateProvider(useHashing, key))
            using (ICryptoTransform transform = tdes.CreateEncryptor())
            {
                byte[] result = transform.TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(result);
            }
        }

        public static string Decrypt(string text, bool useHashing, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            using (TripleDESCryptoServiceProvider tdes = CreateProvider(useHashing, key))
            using (ICryptoTransform transform = tdes.CreateDecryptor())
            {
                byte[] result = transform.TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(result);
            }
        }

        private static TripleDESCryptoServiceProvider CreateProvider(bool useHashing, string key)
        {
            byte[] keyBytes;
            if (useHashing)
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    keyBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                }
            }
            else
            {
                keyBytes = Encoding.UTF8.GetBytes(key);
            }

            TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
            tdes.Key = keyBytes;
            tdes.Mode = CipherMode.ECB;
            tdes.Padding = PaddingMode.PKCS7;
            return tdes;
        }
    }
}
