/*
 * DefinitionFormula maps the letters "0", "L" and "R" onto these three.
 */
namespace SylaRix
{
    public enum Padding
    {
        AssertMinLength = 0,
        PadToMinLengthOnLeftSideOfContent = 1,
        PadToMinLengthOnRightSideOfContent = 2
    }
}
