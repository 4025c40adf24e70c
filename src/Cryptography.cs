/*
 * Turns a string into the lowercase hexadecimal MD5 digest of its UTF-8 bytes, returned as 32
 * characters.
 */
using System.Security.Cryptography;
using System.Text;
using UnityEngine;
public class Cryptography : MonoBehaviour {
    public string Encrypt(string String) {
        UTF8Encoding Encoder = new UTF8Encoding();
        byte[] Encoded_String = Encoder.GetBytes(String);
        MD5CryptoServiceProvider CSP = new MD5CryptoServiceProvider();
        byte[] Byte_Hash = CSP.ComputeHash(Encoded_String);
        string String_Hash = string.Empty;
        for (int i = 0; i < Byte_Hash.Length; i++) {
            // Each byte becomes two hex digits, so 5 gives "05" and 171 gives "ab".
            String_Hash += System.Convert.ToString(Byte_Hash[i], 16).PadLeft(2, '0');
        }
        return String_Hash.PadLeft(32, '0');
    }
}
