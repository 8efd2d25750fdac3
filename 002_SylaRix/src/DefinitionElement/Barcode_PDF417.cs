/*
 * Converts PDF417 settings to and from a fourteen-character digit string. ParseProperties slices
 * ElementString, decoded from ElementBytes, and then runs EvaluateDefinitions. AssembleString
 * writes the same fields back and replaces ElementBytes. It has no readable line and no GS1 flag.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    public class Barcode_PDF417 : Barcode
    {
        public Barcode_PDF417()
        {
        }

        public Barcode_PDF417(Label label, byte[] elementBytes)
        {
            Label = label;
            ElementBytes = elementBytes;
            ElementCode = ElementCodeTypes.B;
            BarcodeContent = Encoding.GetEncoding(1252).GetString(elementBytes);
            ParseProperties();
        }

        #region properties

        public PDF417_Symbology Symbology { get; set; }
        public int Height { get; set; }
        public int Columns { get; set; }
        public int Rows { get; set; }
        public int Level { get; set; }
     
        #endregion


        internal void ParseProperties()
        {
            try
            {
                // Symbology 4, height 3, columns 3, rows 3, level 1: "00010100030105" gives
                // symbology 1, height 10, 3 columns, 10 rows and level 5.
                Symbology = (PDF417_Symbology) short.Parse(ElementString.Substring(0, 4));
                Height = short.Parse(ElementString.Substring(4, 3));
                Columns = short.Parse(ElementString.Substring(7, 3));
                Rows = short.Parse(ElementString.Substring(10, 3));
                Level = short.Parse(ElementString.Substring(13, 1));
                EvaluateDefinitions();
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing a Barcode_PDF417", ex);
            }
        }

        public override byte[] AssembleString()
        {
            var sb = new StringBuilder();
            sb.Append(((int) Symbology).ToString("0000"));
            sb.Append(Height.ToString("000"));
            sb.Append(Columns.ToString("000"));
            sb.Append(Rows.ToString("000"));
            // Appended without padding, so the level must be 0 to 9 to fill the single character
            // the parser reads.
            sb.Append(Level);
            BarcodeContent = sb.ToString();

            byte[] b = Encoding.GetEncoding(1252).GetBytes(BarcodeContent);
            ElementBytes = b;
            return b;
        }

        internal override void EvaluateDefinitions()
        {
            // LineModuleWidth takes the row count here.
            LineModuleWidth = Rows;
            HasReadableLine = false;
        }
    }
}
