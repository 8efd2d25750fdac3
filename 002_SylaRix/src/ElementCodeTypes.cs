/*
 * Element codes with fixed values. Their ToString names, such as "VD", are written into assembled
 * element text, so renaming changes output.
 */
namespace SylaRix
{
    public enum ElementCodeTypes
    {
        UNKNOWN = 0,
        VI = 1,
        VC = 2,
        VD = 3,
        VF = 4,
        VX = 5,
        T = 6,
        B = 7,
        G = 8,
        L = 9,
        S = 10,
        X = 11,
        R = 12,
        D = 13,
        Q = 14
    }
}
