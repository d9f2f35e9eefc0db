/*
 * Hashes a string with MD5 or SHA-256 and returns the digest as lowercase hex or as Base64. The
 * two methods encode the input text differently before hashing.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace com.solletra.project.module.utility
{
    /// <summary>
    /// md5 sha256 encryptions.
    /// </summary>
    public class Encryption
    {
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
	    public static string MD5(string str)
	    {
            // Encoding.Default follows the machine's code page, so the same string can produce
            // different hashes on hosts with different settings; SHA256 below uses UTF-8 instead.
            byte[] bytes = Encoding.Default.GetBytes(str);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] output = md5.ComputeHash(bytes);
            string hex = "";
            for (int i = 0; i < output.Length; i++)
                hex += output[i].ToString("x").PadLeft(2, '0');
            return hex;
	    }
 

        /// <summary>
        /// SHA256 encryption.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string SHA256(string str)
        {
            byte[] utf8Bytes = Encoding.UTF8.GetBytes(str);
            SHA256Managed managed = new SHA256Managed();
            byte[] hashBytes = managed.ComputeHash(utf8Bytes);
            // A 32-byte digest becomes a 44-character Base64 string ending in one "=".
            return Convert.ToBase64String(hashBytes);
        }
    }
}
