/*
 * Loads registration values from an encrypted file of records separated by the char with code 2,
 * each written as name=value. A missing file leaves every property empty.
 */
using System;

namespace SysRegister.Info
{
    class KeyLoader
    {
        public string HWKey { get; set; } = string.Empty;
        public string ProductSerial { get; set; } = string.Empty;
        public string SWKey { get; set; } = string.Empty;
        public string RegisteredName { get; set; } = string.Empty;
        public string CALs { get; set; } = string.Empty;

        public KeyLoader(string Path)
        {
            string FilePath = Path;

            string[] sKeyValuePair;
            string[] sLine = null;
            if (System.IO.File.Exists(FilePath))
            {



                Encryption.SecStreamCryptor Secure = new Encryption.SecStreamCryptor();
                // DecryptStream returns null on failure, and StreamReader throws
                // ArgumentNullException for a null stream.
                System.IO.StreamReader reader = new System.IO.StreamReader(Secure.DecryptStream(FilePath));
                string sKey = reader.ReadToEnd();
                reader.Close();
                sLine = sKey.Split(Convert.ToChar(2).ToString().ToCharArray());
                foreach (string s in sLine)
                {

                    // Only the text between the first and second '=' is kept as the value. A known
                    // name with no '=' makes index 1 throw.
                    sKeyValuePair = s.Split("=".ToCharArray());
                    if (sKeyValuePair.Length > 0)
                    {
                        // Names are trimmed and matched case-sensitively, unknown names are
                        // ignored, and a repeated name keeps its last value.
                        switch (sKeyValuePair[0].Trim())
                        {
                            case "HWKey":
                                HWKey = sKeyValuePair[1].Trim();
                                break;
                            case "SWKey":
                                SWKey = sKeyValuePair[1].Trim();
                                break;
                            case "Serial":
                                ProductSerial = sKeyValuePair[1].Trim();
                                break;
                            case "User":
                                RegisteredName = sKeyValuePair[1].Trim();
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

        }
    }
}
