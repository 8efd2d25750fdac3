/*
 * Barcode symbology choices, each pinned to an explicit integer from 0 to 14, so reordering
 * members leaves values unchanged.
 */
namespace SylaRix
{
    public enum BarcodeType
    {
        EAN8 = 0,
        EAN13 = 1,
        Code2of5 = 2,
        Code39 = 3,
        Code128 = 4,
        UPCA = 5,
        UPCE = 6,
        DataMatrix = 7,
        Dummy = 8,
        Databar = 9,
        QRCode = 10,
        HanxinCode = 11,
        PDF417 = 12,
        DMRect = 13,
        MicroQR = 14
    }
}
