namespace PrinterDriverDLL.DataSources
{
    /// <summary>
    /// A data source of a label as the drivers see it.
    /// </summary>
    public class DataSourceProxy
    {
    }
}
