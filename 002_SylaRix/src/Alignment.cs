/*
 * Three alignment choices, Left, Right and Centered, valued 0 to 2.
 */
namespace SylaRix
{
    public enum Alignment
    {
        Left = 0,
        Right = 1,
        Centered = 2
    }
}
