using System;

namespace SylaRix
{
    /// <summary>
    /// A label record that cannot be read or written.
    /// </summary>
    public class LabelException : Exception
    {
        public LabelException(string message) : base(message)
        {
        }

        public LabelException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
