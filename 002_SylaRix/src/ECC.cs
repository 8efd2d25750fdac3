/*
 * Four error-correction levels numbered 1 to 4, with no zero member.
 */
namespace SylaRix
{
    public enum ECC
    {
        L = 1,
        M = 2,
        Q = 3,
        H = 4
    }
}
