namespace PrinterDriverDLL.DataSources.Sources
{
    /// <summary>
    /// A variable text data source.
    /// </summary>
    public class VariableText
    {
    }
}
