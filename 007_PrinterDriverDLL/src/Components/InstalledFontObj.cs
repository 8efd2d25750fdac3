namespace PrinterDriverDLL.Components
{
    /// <summary>
    /// A font installed on the printer: its number there, its name and the font file it came from.
    /// </summary>
    public class InstalledFontObj
    {
        public string Nr { get; set; } = "";
        public string Fontname { get; set; } = "";
        public string Fontfile { get; set; } = "";
    }
}
