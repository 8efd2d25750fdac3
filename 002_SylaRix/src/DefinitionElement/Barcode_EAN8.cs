/*
 * Converts EAN8 barcode settings to and from a nine-character digit string. It serves as the base
 * for the EAN13, UPCA and UPCE types, which add only a constructor. ParseProperties slices
 * ElementString and runs EvaluateDefinitions; AssembleString writes the fields back in the same
 * order and replaces ElementBytes.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    public class Barcode_EAN8 : Barcode
    {
        public Barcode_EAN8()
        {
        }

        public Barcode_EAN8(Label label, byte[] elementBytes)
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
        public HumanReadable HumanReadable { get; set; }
        public bool GS1 { get; set; }

        #endregion

        internal void ParseProperties()
        {
            try
            {
                // Height 5, narrow width 2, readable mode 1, GS1 1: "000800211" gives height 80,
                // width 2, mode 1 and GS1 on.
                Height = short.Parse(ElementString.Substring(0, 5));
                Width_NarrowBar = short.Parse(ElementString.Substring(5, 2));
                HumanReadable = (HumanReadable) short.Parse(ElementString.Substring(7, 1));
                GS1 = ElementString.Substring(8, 1) == "1";
                EvaluateDefinitions();
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing a Barcode_EAN8", ex);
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
            BarcodeContent = sb.ToString();

            byte[] b = Encoding.GetEncoding(1252).GetBytes(BarcodeContent);
            ElementBytes = b;
            return b;
        }

        internal override void EvaluateDefinitions()
        {
            // AssembleString does not run this. After changing Width_NarrowBar or HumanReadable,
            // the derived values keep their last parsed state until this runs again.
            LineModuleWidth = Width_NarrowBar;
            HasReadableLine = HumanReadable != HumanReadable.None;
        }
    }
}
