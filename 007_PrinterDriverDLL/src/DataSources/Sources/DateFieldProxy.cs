/*
 * Holds one field of a date format as values fixed by the constructor, since every setter is
 * private: an id, a name, two leading-zero flags, a free-text flag and an integer of flags.
 */
namespace PrinterDriverDLL.DataSources.Sources
{
    /// <summary>
    /// One field of a date format.
    /// </summary>
    public class DateFieldProxy
    {
        public int Id { get; private set; }
        public string Name { get; private set; }
        public bool SupportsLeadingZero { get; private set; }
        public bool HasLeadingZero { get; private set; }
        public bool IsFreeText { get; private set; }
        public int Flags { get; private set; }

        /// <summary>
        /// Stores each argument unchanged; nothing ties hasLeadingZero to supportsLeadingZero, and
        /// a null name is kept.
        /// </summary>
        public DateFieldProxy(int id, string name, bool supportsLeadingZero, bool hasLeadingZero, bool isFreeText, int flags)
        {
            Id = id;
            Name = name;
            SupportsLeadingZero = supportsLeadingZero;
            HasLeadingZero = hasLeadingZero;
            IsFreeText = isFreeText;
            Flags = flags;
        }
    }
}
