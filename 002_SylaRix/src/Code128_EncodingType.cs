namespace SylaRix
{
    /// <summary>
    /// Code 128 subset selection. Auto is used when none is given.
    /// </summary>
    public enum Code128_EncodingType
    {
        Auto = 0, //default encoding when not anything specified
        C128_A = 1,
        C128_B = 2,
        C128_C = 3,
        C128_START_A = 4,
        C128_START_B = 5,
        C128_START_C = 6,
        C128_SHIFT = 7
    }
}
