/*
 * Same six names and values 1 to 6 as CharacterSet, but a distinct type.
 */
namespace SylaRix
{
    public enum Datamatrix_CharacterSet
    {
        NumericWithSpace = 1,
        AlphanumericAZWithSpace = 2,
        AlphanumericWithSpace = 3,
        AlphanumericWithChars = 4,
        ASCII128 = 5,
        ASCII256 = 6
    }
}
