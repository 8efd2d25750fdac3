/*
 * Encrypts and decrypts text with Triple DES and carries the ciphertext as a string that packs two
 * cipher bytes into each char. One EncryptData overload makes a fresh random key and IV and hands
 * them back. The other overload and DecryptData take the key and IV from the caller, and
 * decryption needs the same pair that was used to encrypt.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Encryption
{
    public class TripleDESEncryption
    {
        public static String EncryptData(String data, out byte[] desKey, out byte[] desIV)
        {
            MemoryStream msEncryptedData = new MemoryStream();
            byte[] raw = new UnicodeEncoding().GetBytes(data);

            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            CryptoStream stream = new CryptoStream(msEncryptedData, provider.CreateEncryptor(), CryptoStreamMode.Write);

            // The provider creates a random key and IV when it is constructed; they are returned
            // so the caller can decrypt later.
            desKey = provider.Key;
            desIV = provider.IV;

            stream.Write(raw, 0, raw.Length);
            stream.Close();

            msEncryptedData.Close();
            byte[] datas = msEncryptedData.ToArray();

            // Triple DES output is a multiple of 8 bytes, so halving loses nothing. A 3-char
            // string gives 6 UTF-16 bytes, which pad to 8 cipher bytes and come back as 4 chars.
            return new String(Enumerable.Range(0, datas.Length / 2).Select(i => BitConverter.ToChar(datas, i * 2)).ToArray());
        }

        public static String EncryptData(byte[] desKey, byte[] desIV, String data)
        {
            MemoryStream msEncryptedData = new MemoryStream();
            byte[] raw = new UnicodeEncoding().GetBytes(data);

            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            CryptoStream stream = new CryptoStream(msEncryptedData, provider.CreateEncryptor(desKey, desIV), CryptoStreamMode.Write);

            stream.Write(raw, 0, raw.Length);
            stream.Close();

            msEncryptedData.Close();
            byte[] datas = msEncryptedData.ToArray();

            return new String(Enumerable.Range(0, datas.Length / 2).Select(i => BitConverter.ToChar(datas, i * 2)).ToArray());
        }

        public static String DecryptData(String data, byte[] desKey, byte[] desIV)
        {
            MemoryStream msEncryptedData = new MemoryStream();
            // Undoes the packing by splitting each char back into its two bytes before decrypting.
            byte[] raw = data.SelectMany(BitConverter.GetBytes).ToArray();

            TripleDESCryptoServiceProvider provider = new TripleDESCryptoServiceProvider();
            CryptoStream stream = new CryptoStream(msEncryptedData, provider.CreateDecryptor(desKey, desIV), CryptoStreamMode.Write);

            stream.Write(raw, 0, raw.Length);
            stream.Close();

            msEncryptedData.Close();
            byte[] datas = msEncryptedData.ToArray();

            return new UnicodeEncoding().GetString(datas);
        }
    }
}
