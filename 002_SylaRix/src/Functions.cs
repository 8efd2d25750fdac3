/*
 * Converts text to and from a form that fits code page 1252. Unicode tests each character with
 * InCodePage, which round-trips it through the encoder, and writes a decimal reference for each
 * character that fails. DeUnicode scans for "&#digits;" and turns each well-formed reference back
 * into its character.
 */
using System.Globalization;
using System.Text;

namespace SylaRix
{
    /// <summary>
    /// Records are code page 1252. Unicode writes every character outside it as "&amp;#n;" (n its
    /// decimal code), and a "&amp;" before "#" as "&amp;#38;"; DeUnicode undoes both.
    /// </summary>
    internal static class Functions
    {
        /// <summary>
        /// Exception fallbacks make an unmappable character throw instead of turning into '?', and
        /// InCodePage relies on that.
        /// </summary>
        private static readonly Encoding Cp1252 = Encoding.GetEncoding(1252, EncoderFallback.ExceptionFallback, DecoderFallback.ExceptionFallback);

        public static string Unicode(string text)
        {
            if (text == null)
                return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                // '&' is escaped only before '#': "A&#B" becomes "A&#38;#B", so DeUnicode gives
                // back "A&#B", while "R&D" stays as it is.
                bool escape = c == '&' ? i + 1 < text.Length && text[i + 1] == '#' : !InCodePage(c);
                if (escape)
                    sb.Append("&#").Append(((int)c).ToString(CultureInfo.InvariantCulture)).Append(';');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public static string DeUnicode(string text)
        {
            if (text == null)
                return null;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < text.Length; i++)
            {
                // end is the next ';' anywhere after i. A reference needs at least one character
                // before it (end > i + 2), so "&#;" is copied as is.
                int end = text.IndexOf(';', i);
                int code;
                // NumberStyles.None accepts digits only, so signs or spaces fail, and codes above
                // 0xFFFF stay as text. "&#937;" becomes 'Ω', and i jumps to the ';'.
                if (text[i] == '&' && i + 2 < text.Length && text[i + 1] == '#' && end > i + 2
                    && int.TryParse(text.Substring(i + 2, end - i - 2), NumberStyles.None, CultureInfo.InvariantCulture, out code) && code <= char.MaxValue)
                {
                    sb.Append((char)code);
                    i = end;
                }
                else
                    sb.Append(text[i]);
            }
            return sb.ToString();
        }

        private static bool InCodePage(char c)
        {
            try
            {
                // A character that comes back unchanged is in the code page; an unmappable one
                // throws and counts as outside.
                return Cp1252.GetString(Cp1252.GetBytes(new[] { c }))[0] == c;
            }
            catch (EncoderFallbackException)
            {
                return false;
            }
        }
    }
}
