/*
 * Converts Code128 barcode settings to and from a fixed-width digit string. The constructor keeps
 * and decodes the record bytes, ParseProperties cuts ElementString into fields and then runs
 * EvaluateDefinitions, and AssembleString writes the same fields back in the same order and widths
 * and replaces ElementBytes. ElementBytes must be set before ParseProperties, since ElementString
 * is decoded from it.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    public class Barcode_Code128 : Barcode
    {
        public Barcode_Code128()
        {
        }

        public Barcode_Code128(Label label, byte[] elementBytes)
        {
            Label = label;
            ElementBytes = elementBytes;
            ElementCode = ElementCodeTypes.B;
            BarcodeContent = Encoding.GetEncoding(1252).GetString(elementBytes);
            ParseProperties();
        }

        #region properties

        public Code128_EncodingType EncodingType { get; set; }
        public int Height { get; set; }
        public int Width_NarrowBar { get; set; }
        public HumanReadable HumanReadable { get; set; }
        public bool GS1 { get; set; }

        #endregion

        internal void ParseProperties()
        {
            try
            {
                // Fields are height 5, narrow width 2, readable mode 1, GS1 flag 1 and encoding 2,
                // eleven characters in all: "00100031002" gives height 100, width 3, mode 1, GS1
                // off, encoding 2. A string that is too short, a field that cannot be parsed or a
                // value beyond the short range ends in a LabelException.
                Height = short.Parse(ElementString.Substring(0, 5));
                Width_NarrowBar = short.Parse(ElementString.Substring(5, 2));
                HumanReadable = (HumanReadable) short.Parse(ElementString.Substring(7, 1));
                GS1 = ElementString.Substring(8, 1) == "1";
                EncodingType = (Code128_EncodingType) short.Parse(ElementString.Substring(9, 2));
                EvaluateDefinitions();
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing a Barcode_Code128", ex);
            }
        }

        public override byte[] AssembleString()
        {
            var sb = new StringBuilder();
            sb.Append(Height.ToString("00000"));
            sb.Append(Width_NarrowBar.ToString("00"));
            sb.Append((int) HumanReadable);
            if (GS1) sb.Append("1");
            else sb.Append("0");
            sb.Append(((int) EncodingType).ToString("00"));
            BarcodeContent = sb.ToString();

            byte[] b = Encoding.GetEncoding(1252).GetBytes(BarcodeContent);
            ElementBytes = b;
            return b;
        }

        internal override void EvaluateDefinitions()
        {
            LineModuleWidth = Width_NarrowBar;
            HasReadableLine = HumanReadable != HumanReadable.None;
        }
    }
}
