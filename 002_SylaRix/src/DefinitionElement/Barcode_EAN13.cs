/*
 * Parses an EAN13 record with the inherited nine-character EAN8 layout; a failing parse is
 * reported with the Barcode_EAN8 message.
 */
using System.Text;

namespace SylaRix.DefinitionElement
{
    public sealed class Barcode_EAN13 : Barcode_EAN8
    {
        public Barcode_EAN13(Label label, byte[] elementBytes)
        {
            Label = label;
            ElementBytes = elementBytes;
            BarcodeContent = Encoding.GetEncoding(1252).GetString(elementBytes);
            ParseProperties();
        }
    }
}
