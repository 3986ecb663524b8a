using System.Security.Cryptography;
using System.Text;

namespace InstagramApi
{
    public static class Service
    {
        /// <summary>
        /// The SHA-256 digest of the text in lower-case hex, used as the device id.
        /// </summary>
        public static string Encrypt(string text)
        {
            var hex = new StringBuilder();
            using (var sha = SHA256.Create())
            {
                foreach (var b in sha.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    hex.Append(b.ToString("x2"));
            }
            return hex.ToString();
        }
    }
}
