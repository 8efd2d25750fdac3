/*
 * Advance units, valued 0 to 2; DefinitionDate reads and writes the integer.
 */
namespace SylaRix
{
    public enum Advance
    {
        Days = 0,
        Months = 1,
        Years = 2
    }
}
