namespace PrinterDriverDLL.DataSources.ViewLayer
{
    /// <summary>
    /// An object of a label that a driver can print.
    /// </summary>
    public class PrintableObject
    {
    }
}
