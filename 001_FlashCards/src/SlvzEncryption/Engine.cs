using System.Security.Cryptography;
using System.Text;

namespace SlvzEncryption
{
    /// <summary>
    /// AES with a key hashed from the key text; a fresh IV goes in front of each cipher, Base64 out
    /// </summary>
    public class Engine
    {
        public string PlainTextToCipherText(string text, string key)
        {
            using var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
            aes.GenerateIV();
            byte[] cipher = aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV);
            return Convert.ToBase64String([.. aes.IV, .. cipher]);
        }

        public string CipherTextToPlainText(string cipher, string key)
        {
            byte[] data = Convert.FromBase64String(cipher);
            using var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
            return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16)));
        }
    }
}
