/*
 * Carries one barcode's settings to a driver as plain settable properties with no logic: type and
 * subtype, value with and without checksum, sizes, angle, readable line options, fonts and flags.
 */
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
        /// <summary>
        /// There are two fonts: this System.Drawing Font and the InternalFont below; both start
        /// null until set.
        /// </summary>
        public Font BarcodeFont { get; set; }
        public string BarcodeSubType { get; set; }
        public int BarcodeType { get; set; }
        public bool HasReadableLine { get; set; }
        public float Height { get; set; }
        public InternalFont InternalFont { get; set; }
        public bool IsCounter { get; set; }
        public bool IsGhost { get; set; }
        public bool IsGraphic { get; set; }
        public bool IsInverted { get; set; }
        public bool IsVariable { get; set; }
        public float LineHeight { get; set; }
        public float LineWidth { get; set; }
        public int ReadableAlignment { get; set; }
        public int ReadablePosition { get; set; }
        public float Relation { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Nothing keeps this in step with Value; each is set on its own.
        /// </summary>
        public string ValueWithoutChecksum { get; set; }
        public float Width { get; set; }
    }
}
