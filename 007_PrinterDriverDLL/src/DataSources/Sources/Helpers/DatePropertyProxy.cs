namespace PrinterDriverDLL.DataSources.Sources.Helpers
{
    /// <summary>
    /// One named property of a date source.
    /// </summary>
    public class DatePropertyProxy
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public DatePropertyProxy(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
