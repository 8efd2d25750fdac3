using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    /// <summary>
    /// Base of the barcode settings blocks. The block's own bytes are ElementBytes.
    /// </summary>
    public abstract class Barcode : BaseDefinitionElement
    {
        public string BarcodeContent { get; set; }
        public int LineModuleWidth { get; set; }
        public bool HasReadableLine { get; set; }

        /// <summary>The type its record named, written back by Label.Rebuild.</summary>
        internal BarcodeType Type { get; private set; }

        protected Barcode()
        {
            ElementCode = ElementCodeTypes.B;
        }

        internal override string GetValue()
        {
            return BarcodeContent;
        }

        /// <summary>
        /// Builds the barcode class of a record "ESC B tt block", tt being the BarcodeType. A type
        /// that has no class gives null.
        /// </summary>
        internal static Barcode Create(Label label, string record)
        {
            int type;
            if (record.Length < 4 || !int.TryParse(record.Substring(2, 2), out type))
                throw new LabelException("Error while parsing a barcode element: " + record);
            byte[] block = Encoding.GetEncoding(1252).GetBytes(record.Substring(4));
            Barcode barcode;
            switch ((BarcodeType)type)
            {
                case BarcodeType.EAN8: barcode = new Barcode_EAN8(label, block); break;
                case BarcodeType.EAN13: barcode = new Barcode_EAN13(label, block); break;
                case BarcodeType.Code2of5: barcode = new Barcode_2of5(label, block); break;
                case BarcodeType.Code39: barcode = new Barcode_Code39(label, block); break;
                case BarcodeType.Code128: barcode = new Barcode_Code128(label, block); break;
                case BarcodeType.UPCA: barcode = new Barcode_UPCA(label, block); break;
                case BarcodeType.UPCE: barcode = new Barcode_UPCE(label, block); break;
                case BarcodeType.DataMatrix: barcode = new Barcode_Datamatrix(label, block); break;
                case BarcodeType.QRCode: barcode = new Barcode_QR(label, block); break;
                case BarcodeType.PDF417: barcode = new Barcode_PDF417(label, block); break;
                default: return null;
            }
            barcode.Type = (BarcodeType)type;
            return barcode;
        }
    }
}
