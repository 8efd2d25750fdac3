/*
 * Holds a date and time source's settings as settable properties: name, value, prefix, suffix,
 * padding options and a list of named date properties.
 */
using System.Collections.Generic;
using PrinterDriverDLL.DataSources.Sources.Helpers;

namespace PrinterDriverDLL.DataSources.Sources
{
    /// <summary>
    /// A date and time data source with its padding and properties.
    /// </summary>
    public class DateTimeSource
    {
        public string Name { get; set; }
        public bool HasSubstitutionRules { get; set; }
        public string PadChar { get; set; }
        /// <summary>
        /// Starts as Left, and being internal it can be read or changed only inside this assembly.
        /// </summary>
        internal ePadDirection PadDirection { get; set; } = ePadDirection.Left;
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public bool UsePadding { get; set; }
        public string Value { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can add entries without a null check.
        /// </summary>
        public List<DatePropertyProxy> DateProperties { get; set; } = new List<DatePropertyProxy>();
    }
}
