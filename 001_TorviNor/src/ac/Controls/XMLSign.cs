using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using PrinterDriverDLL;

namespace ac.Controls
{
    /// <summary>
    /// Signs and verifies whole-document enveloped signatures with an RSA key persisted in a CSP
    /// key container of this name. The container is created if absent, so only the same key store
    /// can verify a file.
    /// </summary>
    public class XMLSign
    {
        static bool setupSignedXMLUsercompleted;
        static public bool SignActive = true;

        public static bool SignXml(String sFileName)
        {
            // When signing is off or on Linux, nothing is signed but success is reported.
            // VerifyXML then returns true for such files as well.
            if (!SignActive || Global.LinuxOS)
                return true;

            try
            {
                var key = new RSACryptoServiceProvider(new CspParameters{KeyContainerName = "XML_DSIG_RSA_KEY"});

                // XmlDocument.Load rejects character references to characters not allowed in XML
                // 1.0, so those are stripped first.
                StripIllegalXMLChars(sFileName, "1.0");

                // PreserveWhitespace must be the same here and in VerifyXML, because whitespace is
                // part of the digest.
                var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                //Load an XML file into the XmlDocument object.
                doc.Load(sFileName);
                //Sign the XML document. 
                SignXml(doc, key);
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
                doc.Save(sFileName);
               
                return true;
            }
            catch (Exception exception)
            {
                Logger.Log(exception, sFileName, "SignXML");
                return false;
            }
        }

        /// <summary>
        /// Removes illegal XML character references from the document and
        /// writes it back to the file if any were found.
        /// </summary>
        /// <param name="filePath">Valid path to document. File will be modified
        /// with contents that have all illegal XML characters removed (if any)</param>
        /// <param name="XMLVersion">XML version of the document (1.0 or 1.1)</param>
        private static void StripIllegalXMLChars(string filePath, string XMLVersion)
        {
            // Example: "#x7F" matches either pattern and is removed. The file is rewritten only
            // when something matched.
            String theString = System.IO.File.ReadAllText(filePath, Encoding.UTF8);

            string illegalCharacterPatternMatching = string.Empty;

            switch (XMLVersion)
            {
                case "1.0":
                    illegalCharacterPatternMatching = @"#x((10?|[2-F])FFF[EF]|FDD[0-9A-F]|7F|8[0-46-9A-F]9[0-9A-F])";
                    break;

                case "1.1":
                    illegalCharacterPatternMatching = @"#x((10?|[2-F])FFF[EF]|FDD[0-9A-F]|[19][0-9A-F]|7F|8[0-46-9A-F]|0?[1-8BCEF])";
                    break;
                default:
                    throw new Exception("Error: Invalid XML Version!");
            }

            var regex = new Regex(illegalCharacterPatternMatching, RegexOptions.IgnoreCase);

            if (regex.IsMatch(theString))
            {
                theString = regex.Replace(theString, string.Empty);
                System.IO.File.WriteAllText(filePath, theString, Encoding.UTF8);
            }
            theString = string.Empty;
        }

        /// <summary>
        /// An empty Uri signs the whole document, and the enveloped transform leaves the signature
        /// itself out of the digest. Errors are swallowed, which leaves the document unsigned.
        /// </summary>
        public static void SignXml(XmlDocument xmlDoc, RSA Key)
        {
            // Check arguments.    
            try
            {
                if (xmlDoc == null)
                    throw new ArgumentException("xmlDoc");
                if (Key == null)
                    throw new ArgumentException("Key");

                
                // Create a SignedXml object.    
                var signedXml = new SignedXml(xmlDoc) { SigningKey = Key };

                var reference = new Reference { Uri = "" };

                // An enveloped signature is an XML signature that occurs within 
                // the element being signed. This transform removes the signature
                // element of the document for calculating the digest.
                var env = new XmlDsigEnvelopedSignatureTransform();
                reference.AddTransform(env);
                signedXml.AddReference(reference);

                signedXml.ComputeSignature();

                // Append the element to the XML document.
                var xmlDigitalSignature = signedXml.GetXml();

                // Appended as the root's last child. PersistLog removes it before adding entries
                // so that exactly one signature remains.
                xmlDoc.DocumentElement.AppendChild(xmlDoc.ImportNode(xmlDigitalSignature, true));
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Returns false when the file is unreadable, is not well-formed XML, or fails
        /// verification. The exception is logged.
        /// </summary>
        public static bool VerifyXML(String sFileName)
        {
            if (!SignActive || Global.LinuxOS)
                return true;

            SetupSignedXMLUser();

            bool bValid = false;
            try
            {
                string xmlStr = File.ReadAllText(sFileName);

                // Create a new RSA signing key and save it in the container.
                var key = new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "XML_DSIG_RSA_KEY" });

                var doc = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
                doc.LoadXml(xmlStr);
                // Verify the signature of the signed XML.
                bValid = VerifyXml(doc, key);
            }
            catch (Exception exception)
            {
                Logger.Log(exception, "", "SignXML");
            }

            // Set the results.        
            return bValid;
        }

        // Verify the signature of an XML file and return the result.
        public static bool VerifyXml(XmlDocument Doc, RSA Key)
        {
            // Check arguments.
            if (Doc == null)
                return false;
            if (Key == null)
                return false;

            // Create a new SignedXml object and pass it
            // the XML document class.
            var signedXml = new SignedXml(Doc);
            // Find the "Signature" node and create a new
            // XmlNodeList object.
            XmlNodeList nodeList = Doc.GetElementsByTagName("Signature");

            // Fail if no signature was found.
            if (nodeList.Count <= 0)
                return false;

            // Fail if more than one signature was found.
            if (nodeList.Count >= 2)
                return false;


            // Load the first <signature> node.
            signedXml.LoadXml((XmlElement)nodeList[0]);
            // Check the signature and return the result.            
            return signedXml.CheckSignature(Key);
        }

        /// <summary>
        /// Runs once per process. Reading the property first triggers lazy creation of
        /// CryptoConfig's private OID table, and then each value is added as its own key. After a
        /// failure the flag stays unset, so the next call tries again.
        /// </summary>
        public static void SetupSignedXMLUser()
        {
            try
            {
                if (!setupSignedXMLUsercompleted)
                {
                    #region DetachCryptoConfig

                    Type cryptoType = typeof(System.Security.Cryptography.CryptoConfig);

                    BindingFlags statnonPub = BindingFlags.Static | BindingFlags.NonPublic;

                    // hack to get at the static cache variable.
                    cryptoType.GetProperty("DefaultOidHT", statnonPub).GetValue(null, null);
                    var cryptoHashtable = cryptoType.GetField("defaultOidHT", statnonPub).GetValue(null) as Hashtable;

                    // if no cache, bail out
                    if (cryptoHashtable != null)
                    {

                        // - if the OID has entries, use the HashTable contents to populate the defaultOidHT
                        // - the code does not do a validity check
                        foreach (DictionaryEntry dictionaryEntry in new Hashtable(cryptoHashtable))
                            if (!cryptoHashtable.ContainsKey(dictionaryEntry.Value))
                                cryptoHashtable.Add(dictionaryEntry.Value,dictionaryEntry.Value);

                    }//of if

                    #endregion

                    setupSignedXMLUsercompleted = true;
                }

            }
            catch (Exception exception)
            {
                Logger.Log(exception, "", "SignXML");
            }

        }
    }
}
