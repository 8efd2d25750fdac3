namespace SylaRix
{
    /// <summary>
    /// PDF417 variants, stored as codes 24 to 28.
    /// </summary>
    public enum PDF417_Symbology
    {
        PDF417 = 24, //Standard Format, PDF417 is the legacy format, default
        PDF417Truncated = 25,
        PDF417HIBC = 26,
        PDF417HIBCMicro = 27,
        PDF417Micro = 28
    }
}
