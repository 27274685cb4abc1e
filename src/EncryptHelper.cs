using System;
using System.Security.Cryptography;
using System.Text;

namespace 生成二维码
{
    public static class EncryptHelper
    {
        private const string DefaultKey = "生成二维码.EncryptHelper";

        /// <summary>
        /// AES (CBC, PKCS7) of the UTF-8 text, as Base64. The AES key is the SHA-256 of the given
        /// key (the default key when null) and the IV the MD5 of it.
        /// </summary>
        public static string AESEncrypt(this string text, string key = null)
        {
            byte[] keyBytes = Encoding.UTF8.GetBytes(key ?? DefaultKey);
            using (Aes aes = Aes.Create())
            using (SHA256 sha256 = SHA256.Create())
            using (MD5 md5 = MD5.Create())
            {
                aes.Key = sha256.ComputeHash(keyBytes);
                aes.IV = md5.ComputeHash(keyBytes);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
                }
            }
        }
    }
}
