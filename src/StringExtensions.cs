using System;
using System.Security.Cryptography;
using System.Text;

namespace Obsalin
{
    public static class StringExtensions
    {
        /// <summary>The first n characters, or the whole text when it is shorter.</summary>
        public static string Left(this string text, int n)
        {
            return text.Length <= n ? text : text.Substring(0, n);
        }

        /// <summary>The last n characters, or the whole text when it is shorter.</summary>
        public static string Right(this string text, int n)
        {
            return text.Length <= n ? text : text.Substring(text.Length - n);
        }

        /// <summary>The text between the first start and the next end, or "" when either is missing.</summary>
        public static string GetBetween(this string text, string start, string end)
        {
            int from = text.IndexOf(start, StringComparison.Ordinal);
            if (from < 0) return "";
            from += start.Length;
            int to = text.IndexOf(end, from, StringComparison.Ordinal);
            return to < 0 ? "" : text.Substring(from, to - from);
        }

        /// <summary>Encrypts to Base64 with the RSA key given as XML, or with the program's own key pair when key is "".</summary>
        public static string EncryptRSA(this string text, string key)
        {
            using (var rsa = CreateRSA(key))
            {
                return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(text), true));
            }
        }

        /// <summary>Decrypts what EncryptRSA made with the same key.</summary>
        public static string DecryptRSA(this string text, string key)
        {
            using (var rsa = CreateRSA(key))
            {
                return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(text), true));
            }
        }

        // The program's own key pair lives in a named key container, kept between runs.
        private static RSACryptoServiceProvider CreateRSA(string key)
        {
            if (key == "") return new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin" });
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(key);
            return rsa;
        }
    }
}
