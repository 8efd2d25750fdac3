/*
 * Element contract: a code, raw bytes, a data length, and byte reassembly.
 */
namespace SylaRix.DefinitionElement
{
    public interface IElement
    {
        ElementCodeTypes ElementCode { get; set; }
        int ElementDataLength { get; }
        byte[] ElementBytes { get; set; }
        byte[] AssembleString();
    }
}
