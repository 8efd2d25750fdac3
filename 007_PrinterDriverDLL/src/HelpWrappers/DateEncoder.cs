namespace PrinterDriverDLL.HelpWrappers
{
    /// <summary>
    /// Encodes date fields into a printer's date format.
    /// </summary>
    public class DateEncoder
    {
    }
}
