/*
 * Converts Datamatrix settings to and from a thirteen-character digit string. ParseProperties
 * slices ElementString after the constructor has set ElementBytes, then runs EvaluateDefinitions.
 * AssembleString writes the fields back with matching widths and replaces ElementBytes.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    public class Barcode_Datamatrix : Barcode
    {
        /// <summary>
        /// The 200 lasts only for objects made with the parameterless constructor; a successful
        /// parse replaces it with the record's three digits.
        /// </summary>
        public int ErrorCorrection { get; set; } = 200;

        public Barcode_Datamatrix()
        {
        }

        public Barcode_Datamatrix(Label label, byte[] elementBytes)
        {
            Label = label;
            ElementBytes = elementBytes;
            ElementCode = ElementCodeTypes.B;
            BarcodeContent = Encoding.GetEncoding(1252).GetString(elementBytes);
            ParseProperties();
        }


        #region properties

        public int ModulSize { get; set; }
        public int Columns { get; set; }
        public int Rows { get; set; }
        public Datamatrix_CharacterSet CharacterSet { get; set; }
        public bool GS1 { get; set; }

        #endregion

        internal void ParseProperties()
        {
            try
            {
                // Module size 2, columns 3, rows 3, error correction 3, character set 1, GS1 1:
                // "0502402420001" gives module 5, a 24 by 24 grid, correction 200, set 0 and GS1
                // on.
                ModulSize = short.Parse(ElementString.Substring(0, 2));
                Columns = short.Parse(ElementString.Substring(2, 3));
                Rows = short.Parse(ElementString.Substring(5, 3));
                ErrorCorrection = short.Parse(ElementString.Substring(8, 3));
                CharacterSet = (Datamatrix_CharacterSet) short.Parse(ElementString.Substring(11, 1));
                GS1 = ElementString.Substring(12, 1) == "1";
                EvaluateDefinitions();
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing a Barcode_Datamatrix", ex);
            }
        }

        public override byte[] AssembleString()
        {
            var sb = new StringBuilder();
            sb.Append(ModulSize.ToString("00"));
            // Each value must stay within its width, here 0 to 999. Otherwise the string grows and
            // every later field shifts when it is read back.
            sb.Append(Columns.ToString("000"));
            sb.Append(Rows.ToString("000"));
            sb.Append(ErrorCorrection.ToString("000"));
            sb.Append((int) CharacterSet);
            if (GS1) sb.Append("1");
            else sb.Append("0");
            BarcodeContent = sb.ToString();

            byte[] b = Encoding.GetEncoding(1252).GetBytes(BarcodeContent);
            ElementBytes = b;
            return b;
        }

        internal override void EvaluateDefinitions()
        {
            LineModuleWidth = ModulSize;
            HasReadableLine = false;
        }
    }
}
