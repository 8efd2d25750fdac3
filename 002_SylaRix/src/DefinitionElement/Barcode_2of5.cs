/*
 * Parses a 2of5 barcode record with the inherited Code39 layout, read from ElementString, so both
 * types share one eleven-character field format.
 */
using System.Text;

namespace SylaRix.DefinitionElement
{
    public sealed class Barcode_2of5 : Barcode_Code39
    {
        public Barcode_2of5(Label label, byte[] elementBytes)
        {
            Label = label;
            ElementBytes = elementBytes;
            BarcodeContent = Encoding.GetEncoding(1252).GetString(elementBytes);
            ParseProperties();
        }
    }
}
