/*
 * Encrypt and Decrypt each build a fresh provider through Provider, so a string decrypts only with
 * the same TokenKey value and the same useHashing flag that encrypted it. Encrypt turns UTF-8 text
 * into Base64 ciphertext, and Decrypt undoes those steps in reverse order.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace PdeClassLibrary
{
    // Encrypts and decrypts the LRPde sign-in token with TripleDES; the key is the "TokenKey" setting.
    public class EncryptDecrypt
    {
        private static TripleDESCryptoServiceProvider Provider(bool useHashing)
        {
            byte[] key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["TokenKey"]);
            // Without hashing, the setting's UTF-8 bytes are the key itself, so they must be 16 or
            // 24 bytes long for TripleDES to accept them. MD5 always gives 16 bytes.
            if (useHashing)
            {
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    key = md5.ComputeHash(key);
                }
            }
            // ECB uses no IV, so the key is the only thing the two sides must share.
            return new TripleDESCryptoServiceProvider { Key = key, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 };
        }

        public string Encrypt(string text, bool useHashing)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (TripleDESCryptoServiceProvider tdes = Provider(useHashing))
            {
                byte[] result = tdes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(result);
            }
        }

        public string Decrypt(string cipherText, bool useHashing)
        {
            byte[] data = Convert.FromBase64String(cipherText);
            using (TripleDESCryptoServiceProvider tdes = Provider(useHashing))
            {
                byte[] result = tdes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length);
                return Encoding.UTF8.GetString(result);
            }
        }
    }
}
