/*
 * Character set choices numbered 1 to 6, so no member has the value 0.
 */
namespace SylaRix
{
    public enum CharacterSet //used in UPC-A + UPC-E
    {
        NumericWithSpace = 1,
        AlphanumericAZWithSpace = 2,
        AlphanumericWithSpace = 3,
        AlphanumericWithChars = 4,
        ASCII128 = 5,
        ASCII256 = 6
    }
}
