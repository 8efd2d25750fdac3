namespace PrinterDriverDLL.HelpWrappers
{
    /// <summary>
    /// A barcode type built into a printer.
    /// </summary>
    public class InternalBarcode
    {
    }
}
