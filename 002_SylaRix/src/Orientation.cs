/*
 * Four orientations in 90-degree steps, valued 0 to 3.
 */
namespace SylaRix
{
    public enum Orientation
    {
        Degree0 = 0,
        Degree90 = 1,
        Degree180 = 2,
        Degree270 = 3
    }
}
