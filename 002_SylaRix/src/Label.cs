/*
 * Cuts label bytes into records at every ESC byte and turns each into a parsed element or keeps
 * its raw bytes, all in one ordered list. Rebuild serializes that list back into
 * LabelContentBytes. Parsed elements also go into DefinitionElements, so both lists hold the same
 * objects and edits made through DefinitionElements reach Rebuild. Each Load discards what the
 * previous one built, and Rebuild without a Load produces an empty array.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using SylaRix.DefinitionElement;

namespace SylaRix
{
    /// <summary>
    /// A printer label: its element records, each starting with ESC. Load builds the definitions
    /// (VI, VX, VC, VD, VF) and barcodes (ESC B, two-digit BarcodeType, settings block) and keeps
    /// every other record as it came; Rebuild writes them back in their order.
    /// </summary>
    public class Label
    {
        public const char cTAB = '\t';
        public const char cESC = (char)0x1B;
        public const char cDEL = (char)0x7F;

        /// <summary>
        /// Uses the default fallbacks, unlike Functions' exception ones, so decoding a record does
        /// not throw.
        /// </summary>
        private static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);

        /// <summary>
        /// Each entry is an element or the raw bytes of a record that is not parsed.
        /// </summary>
        private readonly List<object> _records = new List<object>();

        public List<BaseDefinitionElement> DefinitionElements { get; } = new List<BaseDefinitionElement>();

        public byte[] LabelContentBytes { get; private set; } = new byte[0];

        public Label()
        {
        }

        public void Load(byte[] labelBytes)
        {
            _records.Clear();
            DefinitionElements.Clear();
            // The caller's array is stored as given; Rebuild later replaces it with a new array.
            LabelContentBytes = labelBytes;

            int start = 0;
            // i starts at 1 so a leading ESC does not give an empty first record, and i == length
            // closes the last one. ESC,V,I,a,ESC,B,0,1,x splits at index 4 into two records. An
            // empty array gives none.
            for (int i = 1; i <= labelBytes.Length; i++)
            {
                if (i < labelBytes.Length && labelBytes[i] != cESC)
                    continue;
                byte[] record = new byte[i - start];
                Array.Copy(labelBytes, start, record, 0, record.Length);
                _records.Add(CreateElement(record));
                start = i;
            }

            // References between dates and formulas are resolved once every definition is known.
            foreach (BaseDefinitionElement element in DefinitionElements)
                if (element is DefinitionDate || element is DefinitionFormula)
                    element.EvaluateDefinitions();
        }

        /// <summary>
        /// Writes the records in load order: raw bytes unchanged, definitions through
        /// AssembleString, and barcodes as a header followed by their block.
        /// </summary>
        public void Rebuild()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                foreach (object record in _records)
                {
                    byte[] bytes = record as byte[];
                    // For a barcode, bytes is null from the cast. The header ESC, B and the type
                    // padded to two digits (7 gives "07") is written here, then bytes is set to
                    // the block for the shared Write below.
                    if (record is Barcode barcode)
                    {
                        bytes = Cp1252.GetBytes(cESC + ElementCodeTypes.B.ToString() + ((int)barcode.Type).ToString("00"));
                        ms.Write(bytes, 0, bytes.Length);
                        bytes = barcode.AssembleString();
                    }
                    else if (record is BaseDefinitionElement element)
                        bytes = element.AssembleString();
                    ms.Write(bytes, 0, bytes.Length);
                }
                LabelContentBytes = ms.ToArray();
            }
        }

        private object CreateElement(byte[] record)
        {
            string text = Cp1252.GetString(record);
            // A record shorter than two characters stays raw, as do bytes before the first ESC.
            if (text.Length < 2 || text[0] != cESC)
                return record;

            BaseDefinitionElement element = null;
            // A two-character record such as ESC,B gets an empty code and reaches default.
            // Barcode.Create then throws LabelException for it because it is shorter than four
            // characters, and that ends Load.
            string code = text.Length >= 3 ? text.Substring(1, 2) : "";
            string properties = text.Length >= 3 ? text.Substring(3) : "";
            switch (code)
            {
                case "VI":
                    element = new DefinitionVariable(this, properties, record);
                    break;
                case "VX":
                    element = new DefinitionFreeVariable(this, properties, record);
                    break;
                case "VC":
                    element = new DefinitionCounter(this, properties, record);
                    break;
                case "VD":
                    element = new DefinitionDate(this, properties, record);
                    break;
                case "VF":
                    element = new DefinitionFormula(this, properties, record);
                    break;
                default:
                    if (text[1] == 'B')
                        element = Barcode.Create(this, text);
                    // Unknown codes and barcode types without a class fall back to raw bytes, so
                    // Rebuild writes them back byte for byte.
                    if (element == null)
                        return record;
                    break;
            }
            // Only parsed elements join DefinitionElements, which the date and formula evaluation
            // at the end of Load goes through.
            DefinitionElements.Add(element);
            return element;
        }
    }
}
