/*
 * Reads and writes a free-variable record. The constructor splits the properties text at tabs,
 * ParseProperties fills the name, content, padding, lengths, prefix and suffix, and AssembleString
 * rebuilds the record behind the escape and VX code and replaces ElementBytes. Content, prefix and
 * suffix pass through DeUnicode when read and through Unicode when written.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    /// <summary>
    /// Free text field: name, content, then padding, lengths and prefix as in a variable (VI), and
    /// the suffix.
    /// </summary>
    public sealed class DefinitionFreeVariable : BaseVariableDefinitionElement<string>
    {
        public char PadChar { get; set; } = ' ';
        public Padding Padding { get; set; } = Padding.AssertMinLength;
        public int MaxLength { get; set; } = 25;
        public int MinLength { get; set; }
        public string Prefix { get; set; } = "";
        public string Suffix { get; set; } = "";

        public DefinitionFreeVariable(Label label, string properties, byte[] elementBytes)
        {
            Label = label;
            ElementCode = ElementCodeTypes.VX;
            ElementBytes = elementBytes;
            string[] productProperties = properties.Split(Label.cTAB);
            ParseProperties(productProperties);
        }

        void ParseProperties(string[] properties)
        {
            try
            {
                ElementName = properties[0];
                VariableContent = Functions.DeUnicode(properties[1]);
                // Only L and R are recognised. Any other flag keeps the current Padding, which is
                // AssertMinLength on a new object, and AssembleString writes it as 0.
                if (properties[2].StartsWith("L")) Padding = Padding.PadToMinLengthOnLeftSideOfContent;
                else if (properties[2].StartsWith("R")) Padding = Padding.PadToMinLengthOnRightSideOfContent;
                // Field 2 example: "R 00050020Nr" gives right padding with a space, minimum 5,
                // maximum 20 and prefix "Nr".
                PadChar = properties[2].Substring(1, 1).ToCharArray()[0];
                MinLength = Convert.ToInt32(properties[2].Substring(2, 4));
                MaxLength = Convert.ToInt32(properties[2].Substring(6, 4));
                Prefix = Functions.DeUnicode(properties[2].Substring(10));
                Suffix = Functions.DeUnicode(properties[3]);
            }
            catch (Exception ex)
            {
                // The message carries the split fields joined again with tabs, so it shows the
                // record as received.
                throw new LabelException("Error while parsing a freeVariable element: " + (properties == null ? null : string.Join(Label.cTAB.ToString(), properties)), ex);
            }
        }

        public override byte[] AssembleString()
        {
            var sb = new StringBuilder();
            sb.Append(Label.cESC + ElementCode.ToString()).Append(ElementName)
                .Append(Label.cTAB).Append(Functions.Unicode(VariableContent))
                .Append(Label.cTAB);
            if (Padding == Padding.PadToMinLengthOnLeftSideOfContent) sb.Append("L");
            else if (Padding == Padding.PadToMinLengthOnRightSideOfContent) sb.Append("R");
            else sb.Append("0");
            // MinLength and MaxLength must stay 0 to 9999 to keep the four-digit slots at offsets
            // 2 and 6. A tab as PadChar would break the split on reading.
            sb.Append(PadChar).Append(MinLength.ToString("0000")).Append(MaxLength.ToString("0000"))
                .Append(Functions.Unicode(Prefix)).Append(Label.cTAB)
                .Append(Functions.Unicode(Suffix)).Append(Label.cTAB);
            byte[] b = Encoding.GetEncoding(1252).GetBytes(sb.ToString());
            ElementBytes = b;
            return b;
        }

        internal override void EvaluateDefinitions()
        {
        }

        internal override string GetValue()
        {
            // Gives the Unicode-encoded content alone, without padding, prefix or suffix.
            return Functions.Unicode(VariableContent);
        }
    }
}
