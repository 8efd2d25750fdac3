/*
 * Wraps files in Rijndael streams that encrypt on write or decrypt on read. Both share one
 * algorithm instance whose key, IV and zero padding are set once in the constructor.
 */
using System;
using System.Text;

namespace Encryption
{
    public class SecStreamCryptor
    {
        private readonly System.Security.Cryptography.Rijndael RijAlg;
        private readonly string sIV = "IV_PLACEHOLDER";
        private readonly string sKey = "KEY_PLACEHOLDER";

        public SecStreamCryptor()
        {
            RijAlg = System.Security.Cryptography.Rijndael.Create();
            // Each string is padded with 'x' to at least 16 ASCII bytes. A file only decrypts with
            // the same key and IV it was written with.
            RijAlg.IV = System.Text.Encoding.ASCII.GetBytes(sIV.PadRight(16, 'x'));
            RijAlg.Key = System.Text.Encoding.ASCII.GetBytes(sKey.PadRight(16, 'x'));
            // Zero padding can leave trailing zero bytes at the end of decrypted content.
            RijAlg.Padding = System.Security.Cryptography.PaddingMode.Zeros;
        }

        public System.IO.Stream EncryptStream(string fileName)
        {
            try
            {
                // The caller owns the returned stream and must close it so the final block is
                // written; any failure returns null instead of throwing.
                return new System.Security.Cryptography.CryptoStream(System.IO.File.Open(fileName, System.IO.FileMode.OpenOrCreate), RijAlg.CreateEncryptor(), System.Security.Cryptography.CryptoStreamMode.Write);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public System.IO.Stream DecryptStream(string fileName)
        {
            try
            {
                return new System.Security.Cryptography.CryptoStream(System.IO.File.Open(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read), RijAlg.CreateDecryptor(), System.Security.Cryptography.CryptoStreamMode.Read);
            }
            catch
            {
                return null;
            }
        }
    }
}
