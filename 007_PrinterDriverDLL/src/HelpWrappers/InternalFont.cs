namespace PrinterDriverDLL.HelpWrappers
{
    /// <summary>
    /// A font built into a printer.
    /// </summary>
    public class InternalFont
    {
    }
}
