/*
 * Three input modes, Data, Unicode and GS1, valued 0 to 2.
 */
namespace SylaRix
{
    public enum InputMode
    {
        Data = 0,
        Unicode = 1,
        GS1 = 2
    }
}
