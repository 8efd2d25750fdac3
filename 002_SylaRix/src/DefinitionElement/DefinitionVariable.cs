/*
 * Reads and writes an alphanumeric variable record. Field 0 is the name, 1 the content, 2 the
 * title, 3 the padding flag, pad character, minimum and maximum length and prefix, and 4 the
 * suffix. The constructor splits at tabs and ParseProperties fills the properties; AssembleString
 * rebuilds the record behind the escape and VI code and replaces ElementBytes. The title doubles
 * as VariablePrompt.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    public sealed class DefinitionVariable : BaseVariableDefinitionElement<string>
    {
        #region properties

        public string defaultValue;
        public char PadChar { get; set; } = ' ';
        public Padding Padding { get; set; } = Padding.AssertMinLength;
        public int MaxLength { get; set; } = 25;
        public int MinLength { get; set; }

        private string title;

        /// <summary>
        /// This is also the setter of VariablePrompt, so the 60-byte limit applies to both. The
        /// limit counts the bytes of the record's code page 1252, not characters.
        /// </summary>
        public string Title
        {
            get => title;
            set
            {
                // A null value throws ArgumentNullException here, before any LabelException can be
                // raised.
                if (Encoding.GetEncoding(1252).GetByteCount(value) > 60)
                    throw new LabelException("The Title of a variable element cannot have more than 60 bytes");
                title = value;
            }
        }

        public override string VariablePrompt
        {
            get => Title;
            set => Title = value;
        }

        public string Prefix { get; set; } = "";
        public string Suffix { get; set; } = "";

        #endregion


        public DefinitionVariable(Label label, string properties, byte[] elementBytes)
        {
            Label = label;
            ElementCode = ElementCodeTypes.VI;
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
                // Assigned through the checked setter, so a title over 60 bytes stops the parse
                // before padding is read; the error is rewrapped below.
                Title = properties[2];
                // Field 3 example: "L00030010ID:" gives left padding with '0', minimum 3, maximum
                // 10 and prefix "ID:". A flag other than 0, L or R keeps the current Padding.
                if (properties[3].StartsWith("0")) Padding = Padding.AssertMinLength;
                else if (properties[3].StartsWith("L")) Padding = Padding.PadToMinLengthOnLeftSideOfContent;
                else if (properties[3].StartsWith("R")) Padding = Padding.PadToMinLengthOnRightSideOfContent;
                PadChar = properties[3].Substring(1, 1).ToCharArray()[0];
                MinLength = Convert.ToInt32(properties[3].Substring(2, 4));
                MaxLength = Convert.ToInt32(properties[3].Substring(6, 4));
                Prefix = Functions.DeUnicode(properties[3].Substring(10));
                Suffix = Functions.DeUnicode(properties[4]);

                // Checked after DeUnicode, so the limit counts decoded characters. The thrown
                // exception is caught below and rewrapped with the record text.
                if (Prefix.Length > 40)
                    throw new LabelException("Prefix max. 40 character of content data " + Prefix.Length);
                if (Suffix.Length > 40)
                    throw new LabelException("Suffix max. 40 character of content data " + Suffix.Length);
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing an alphanumeric element: " + (properties == null ? null : string.Join(Label.cTAB.ToString(), properties)), ex);
            }
        }

        public override byte[] AssembleString()
        {
            var sb = new StringBuilder();
            // The properties text taken by the constructor matches what follows the escape and VI
            // code. Title goes out raw, not through Unicode, so it must hold no tab to read back
            // into the same field. The closing tab leaves an extra empty entry on the next split,
            // which is never read.
            sb.Append(Label.cESC + ElementCode.ToString()).Append(ElementName)
                .Append(Label.cTAB).Append(Functions.Unicode(VariableContent))
                .Append(Label.cTAB).Append(Title)
                .Append(Label.cTAB);
            if (Padding == Padding.PadToMinLengthOnLeftSideOfContent) sb.Append("L");
            else if (Padding == Padding.PadToMinLengthOnRightSideOfContent) sb.Append("R");
            else sb.Append("0");
            // MinLength and MaxLength must stay 0 to 9999 to keep their four-digit slots at
            // offsets 2 and 6.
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
            // Returns the Unicode-encoded content only; prefix, suffix and padding are not
            // applied.
            return Functions.Unicode(VariableContent);
        }
    }
}
