using System;
using System.Security.Cryptography;
using System.Text;

namespace Melnotro.AFSSDK.Internal.Cryptography
{
    /// <summary>
    /// Encrypts the timestamped API key sent in the X-CCV-APIKEY header: AES-CBC with PKCS7 padding, key and IV
    /// taken as UTF-8 text (16/24/32 and 16 bytes), result as Base64.
    /// </summary>
    public static class ApiKeyCryptoHelper
    {
        public static string Encrypt(string plainText, string encryptionKey, string encryptionIV)
        {
            if (plainText == null) throw new ArgumentNullException(nameof(plainText));
            if (string.IsNullOrEmpty(encryptionKey)) throw new ArgumentException("Encryption key can not be null or empty", nameof(encryptionKey));
            if (string.IsNullOrEmpty(encryptionIV)) throw new ArgumentException("Encryption IV can not be null or empty", nameof(encryptionIV));

            using (var aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = Encoding.UTF8.GetBytes(encryptionKey);
                aes.IV = Encoding.UTF8.GetBytes(encryptionIV);
                using (var encryptor = aes.CreateEncryptor())
                {
                    var plain = Encoding.UTF8.GetBytes(plainText);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
