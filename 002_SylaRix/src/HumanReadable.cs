/*
 * Placement choices None, Below and Top, valued 0 to 2.
 */
namespace SylaRix
{
    public enum HumanReadable
    {
        None = 0,
        Below = 1, 
        Top = 2 
    }
}
