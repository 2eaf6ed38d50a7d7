/*
 * Derives a key by MD5-hashing the text of a new Key instance, which gives 16 bytes used as a
 * two-key TripleDES key. EncryptString encrypts UTF-8 text in ECB mode with PKCS7 padding and
 * returns Base64. EncodeUrl returns the URL-encoded token "Base64(MAC)-Base64(value)". The key is
 * rebuilt on every call, so identical inputs always give identical output.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Web;

namespace Business
{
    public class Encryption
    {
        public string EncryptString(string txtpass)
        {
            byte[] key;
            byte[] data = System.Text.UTF8Encoding.UTF8.GetBytes(txtpass);

            Key mykey = new Key();
            string pp = mykey.ToString();

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            key = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(pp));
            md5.Clear();

            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
            tripleDES.Key = key;

            tripleDES.Mode = CipherMode.ECB;
            tripleDES.Padding = PaddingMode.PKCS7;

            ICryptoTransform transform = tripleDES.CreateEncryptor();

            byte[] resultArray = transform.TransformFinalBlock(data, 0, data.Length);

            tripleDES.Clear();

            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        public string EncodeUrl(string value)
        {
            Key mykey = new Key();
            string pp = mykey.ToString();

            MACTripleDES _tdes = new MACTripleDES();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            _tdes.Key = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(pp));

            // The 8-byte MAC encodes to 12 Base64 characters; Base64 never contains '-', so the
            // first '-' splits the token.
            string parStr = Convert.ToBase64String(_tdes.ComputeHash(UTF8Encoding.UTF8.GetBytes(value))) + '-' + Convert.ToBase64String(UTF8Encoding.UTF8.GetBytes(value));

            
            return HttpUtility.UrlEncode(parStr);


        }
    }
}
