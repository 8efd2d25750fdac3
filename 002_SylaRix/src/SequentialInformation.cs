/*
 * Three sequence modes, Normal, Trigger and Reset, valued 0 to 2.
 */
namespace SylaRix
{
    public enum SequentialInformation
    {
        S_Normal = 0,
        T_Trigger = 1,
        R_Reset = 2
    }
}
