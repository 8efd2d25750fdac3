/*
 * No explicit values, so each value is its position. X00 is 0, X07 is 2 and X44 is 24, and
 * inserting a member shifts the rest.
 */
namespace SylaRix
{
    public enum ElementCodeTypesExt
    {
        X00,
        X01,
        X07,
        X08,
        X09,
        X10,
        X11,
        X12,
        X13,
        X14,
        X15,
        X16,
        X17,
        X18,
        X19,
        X20,
        X21,
        X23,
        X24,
        X36,
        X38,
        X41,
        X42,
        X43,
        X44
    }
}
