/*
 * Parses a UPCA record with the inherited nine-character EAN8 layout; parse errors carry the
 * Barcode_EAN8 message.
 */
using System.Text;

namespace SylaRix.DefinitionElement
{
    public sealed class Barcode_UPCA : Barcode_EAN8
    {
        public Barcode_UPCA(Label label, byte[] elementBytes)
        {
            Label = label;
            ElementBytes = elementBytes;
            BarcodeContent = Encoding.GetEncoding(1252).GetString(elementBytes);
            ParseProperties();
        }
    }
}
