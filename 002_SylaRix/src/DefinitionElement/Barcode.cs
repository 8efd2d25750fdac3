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
            switch ((BarcodeType)type)
            {
                case BarcodeType.EAN8: return new Barcode_EAN8(label, block);
                case BarcodeType.EAN13: return new Barcode_EAN13(label, block);
                case BarcodeType.Code2of5: return new Barcode_2of5(label, block);
                case BarcodeType.Code39: return new Barcode_Code39(label, block);
                case BarcodeType.Code128: return new Barcode_Code128(label, block);
                case BarcodeType.UPCA: return new Barcode_UPCA(label, block);
                case BarcodeType.UPCE: return new Barcode_UPCE(label, block);
                case BarcodeType.DataMatrix: return new Barcode_Datamatrix(label, block);
                case BarcodeType.QRCode: return new Barcode_QR(label, block);
                case BarcodeType.PDF417: return new Barcode_PDF417(label, block);
                default: return null;
            }
        }

        internal static BarcodeType TypeOf(Barcode barcode)
        {
            if (barcode is Barcode_EAN13) return BarcodeType.EAN13;
            if (barcode is Barcode_UPCA) return BarcodeType.UPCA;
            if (barcode is Barcode_UPCE) return BarcodeType.UPCE;
            if (barcode is Barcode_EAN8) return BarcodeType.EAN8;
            if (barcode is Barcode_2of5) return BarcodeType.Code2of5;
            if (barcode is Barcode_Code39) return BarcodeType.Code39;
            if (barcode is Barcode_Code128) return BarcodeType.Code128;
            if (barcode is Barcode_Datamatrix) return BarcodeType.DataMatrix;
            if (barcode is Barcode_QR) return BarcodeType.QRCode;
            return BarcodeType.PDF417;
        }
    }
}
