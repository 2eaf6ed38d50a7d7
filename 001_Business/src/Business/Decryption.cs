/*
 * Decrypts Triple DES text and checks MAC-signed user names, both keyed by an MD5 hash of the text
 * taken from Key. DecryptString undoes Base64 and then ECB decryption with PKCS7 padding.
 * DecodeUrl returns the user name only when its MAC matches.
 */
using System;
using System.Text;
using System.Security.Cryptography;

using System.Web;
namespace Business
{
    public class Decryption
    {
        public String DecryptString(string txtenc)
        {
            // Spaces are turned back into '+' because URL decoding reads '+' as a space, which
            // would break the Base64 input.
            txtenc = txtenc.Replace(" ", "+");
            byte[] key;
            byte[] Array_A = Convert.FromBase64String(txtenc);
            Key k = new Key();
            String Security_Key = k.ToString();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            key = md5.ComputeHash((new UTF8Encoding()).GetBytes(Security_Key));
            md5.Clear();
            TripleDESCryptoServiceProvider tripl = new TripleDESCryptoServiceProvider();
            tripl.Key = key;
            tripl.Mode = CipherMode.ECB;
            tripl.Padding = PaddingMode.PKCS7;
            ICryptoTransform transform = tripl.CreateDecryptor();
            byte[] ArrayB = transform.TransformFinalBlock(Array_A, 0, Array_A.Length);
            tripl.Clear();
            return UTF8Encoding.UTF8.GetString(ArrayB);

        }

        public String DecodeUrl(String encoded) //Decryption
        {
            Key k = new Key();
            String key = k.ToString();
            MACTripleDES mac3des = new MACTripleDES();
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            mac3des.Key = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(key));
            string s_decode = HttpUtility.UrlDecode(encoded);
            s_decode = s_decode.Replace(" ", "+");
            // The value must have the form Base64(MAC)-Base64(user). Base64 never contains '-', so
            // the split is unambiguous, and a value with no '-' throws.
            string s_user = Encoding.UTF8.GetString(Convert.FromBase64String(s_decode.Split('-')[1]));
            string s_check = Encoding.UTF8.GetString(Convert.FromBase64String(s_decode.Split('-')[0]));
            string s_finalCheck = UTF8Encoding.UTF8.GetString(mac3des.ComputeHash(UTF8Encoding.UTF8.GetBytes(s_user)));

            // A MAC mismatch returns null instead of throwing, so callers must test for null.
            if (s_check != s_finalCheck)
                return null;
            else
                return s_user;

        }
  }
}
