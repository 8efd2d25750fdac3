using System.Drawing;

namespace PrinterDriverDLL.HelpWrappers
{
    /// <summary>
    /// The barcode of a label as the drivers see it.
    /// </summary>
    public class BarcodeProxy
    {
        public string Name { get; set; }
        public int Angle { get; set; }
        public Font BarcodeFont { get; set; }
        public string BarcodeSubType { get; set; }
        public bool HasReadableLine { get; set; }
        public float Height { get; set; }
        public InternalFont InternalFont { get; set; }
        public bool IsGhost { get; set; }
        public float LineWidth { get; set; }
        public float Relation { get; set; }
        public string Value { get; set; }
        public string ValueWithoutChecksum { get; set; }
        public float Width { get; set; }
    }
}
