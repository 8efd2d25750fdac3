using PrinterDriverDLL;

namespace XL7000.XL7000_Models
{
    /// <summary>
    /// The driver of the XL7000 family, which its models extend.
    /// </summary>
    public class XL7000_PrinterDriver : PrinterDriver
    {
    }
}
