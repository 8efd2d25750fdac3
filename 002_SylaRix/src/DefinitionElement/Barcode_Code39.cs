/*
 * Converts Code39 barcode settings to and from an eleven-character digit string, and is also the
 * base of the 2of5 barcode. ParseProperties slices ElementString, which is decoded from
 * ElementBytes, and then runs EvaluateDefinitions. AssembleString writes the same fields in the
 * same order, stores the text in BarcodeContent and replaces ElementBytes.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    public class Barcode_Code39 : Barcode
    {
        public Barcode_Code39()
        {
        }

        public Barcode_Code39(Label label, byte[] elementBytes)
        {
            Label = label;
            ElementBytes = elementBytes;
            ElementCode = ElementCodeTypes.B;
            BarcodeContent = Encoding.GetEncoding(1252).GetString(elementBytes);
            ParseProperties();
        }


        #region properties

        public int Height { get; set; }
        public int Width_NarrowBar { get; set; }
        public int Width_Wide { get; set; }
        public HumanReadable HumanReadable { get; set; }
        public bool Checksum { get; set; }

        #endregion


        internal void ParseProperties()
        {
            try
            {
                // Height 5, narrow 2, wide 2, readable mode 1, checksum 1: "00150020600" gives
                // height 150, narrow 2, wide 6, mode 0 and no checksum.
                Height = short.Parse(ElementString.Substring(0, 5));
                Width_NarrowBar = short.Parse(ElementString.Substring(5, 2));
                Width_Wide = short.Parse(ElementString.Substring(7, 2));
                HumanReadable = (HumanReadable) short.Parse(ElementString.Substring(9, 1));
                // Any character other than "1" reads as false.
                Checksum = ElementString.Substring(10, 1) == "1";

                EvaluateDefinitions();
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing a Barcode_Code39", ex);
            }
        }

        public override byte[] AssembleString()
        {
            var sb = new StringBuilder();
            sb.Append(Height.ToString("00000"));
            sb.Append(Width_NarrowBar.ToString("00"));
            sb.Append(Width_Wide.ToString("00"));
            // Written without padding, so it fills the single character the parser reads only
            // while the enum value is 0 to 9.
            sb.Append((int) HumanReadable);
            if (Checksum) sb.Append("1");
            else sb.Append("0");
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
