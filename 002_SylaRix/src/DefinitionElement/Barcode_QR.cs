/*
 * Converts QR settings to and from a twelve-character digit string. ParseProperties slices
 * ElementString, decoded from ElementBytes, and then runs EvaluateDefinitions. AssembleString
 * writes the same fields back in the same order, keeps the text in BarcodeContent and replaces
 * ElementBytes.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    public class Barcode_QR : Barcode
    {
        public Barcode_QR()
        {
        }

        public Barcode_QR(Label label, byte[] elementBytes)
        {
            Label = label;
            ElementBytes = elementBytes;
            ElementCode = ElementCodeTypes.B;
            BarcodeContent = Encoding.GetEncoding(1252).GetString(elementBytes);
            ParseProperties();
        }


        #region properties

        public QR_Size Size { get; set; }
        public int ModulSize { get; set; }
        public int MinSize { get; set; }
        public bool MicroQR { get; set; }
        public ECC ECC { get; set; }
        public InputMode InputMode { get; set; }
        public bool GS1 { get; set; }

        #endregion

        internal void ParseProperties()
        {
            try
            {
                // Size 2, module 2, minimum size 5, ECC 1, input mode 1, GS1 1: "010400000210"
                // gives size 1, module 4, minimum 0, ECC 2, input mode 1 and GS1 off.
                Size = (QR_Size) short.Parse(ElementString.Substring(0, 2));
                ModulSize = short.Parse(ElementString.Substring(2, 2));
                MinSize = short.Parse(ElementString.Substring(4, 5));
                ECC = (ECC) short.Parse(ElementString.Substring(9, 1));
                InputMode = (InputMode) short.Parse(ElementString.Substring(10, 1));
                // Any character but "1" reads as false.
                GS1 = ElementString.Substring(11, 1) == "1";
                EvaluateDefinitions();
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing a Barcode_QR", ex);
            }
        }

        public override byte[] AssembleString()
        {
            var sb = new StringBuilder();
            sb.Append(((int) Size).ToString("00"));
            sb.Append(ModulSize.ToString("00"));
            sb.Append(MinSize.ToString("00000"));
            // The "0" format gives at least one digit. An ECC or InputMode value of 10 or more
            // would therefore lengthen the string and move the GS1 flag off position 11.
            sb.Append(((int) ECC).ToString("0"));
            sb.Append(((int) InputMode).ToString("0"));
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
