/*
 * Same values as ElementCodeTypes VI to VX, with UNDEFINED as 0.
 */
namespace SylaRix.MessageSymbols
{
    public enum MessageSymbol
    {
        UNDEFINED = 0,
        VI = 1,
        VC = 2,
        VD = 3,
        VF = 4,
        VX = 5
    }
}
