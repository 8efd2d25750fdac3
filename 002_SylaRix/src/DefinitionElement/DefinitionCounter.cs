/*
 * Reads and writes a counter element from a tab-separated record. Field 0 is the name; field 1 is
 * a type letter, five signed nine-character numbers and the Base string; field 2 holds the padding
 * settings and prefix; field 3 is the suffix. The constructor splits the text and ParseProperties
 * fills the properties. AssembleString writes them back behind the escape and VC code and replaces
 * ElementBytes. GetValue gives the start value framed by prefix and suffix.
 */
using System;
using System.Text;

namespace SylaRix.DefinitionElement
{
    public sealed class DefinitionCounter : BaseVariableDefinitionElement<int>
    {
        public string Base { get; set; } = "0123456789";
        public char PadChar { get; set; } = ' ';
        public Padding Padding { get; set; } = Padding.AssertMinLength;
        public int MaxLength { get; set; } = 25;
        public string Prefix { get; set; } = "";
        public string Suffix { get; set; } = "";

        public DefinitionCounter(Label label, string properties, byte[] elementBytes)
        {
            Label = label;
            ElementCode = ElementCodeTypes.VC;
            ElementBytes = elementBytes;
            // The assembled record ends with a tab, so splitting yields an extra empty entry after
            // the suffix, which is never read.
            string[] productProperties = properties.Split(Label.cTAB);
            ParseProperties(productProperties);
        }

        void ParseProperties(string[] properties)
        {
            try
            {
                ElementName = properties[0];
                string type = properties[1].Substring(0, 1);
                // A letter other than S, T or R leaves SequentialInformation at its prior value.
                if (type == "S") SequentialInformation = SequentialInformation.S_Normal;
                else if (type == "T") SequentialInformation = SequentialInformation.T_Trigger;
                else if (type == "R") SequentialInformation = SequentialInformation.R_Reset;
                // The numbers start at offsets 1, 10, 19, 28 and 37, nine characters each, so Base
                // starts at 46. "S" + "000000001" + "000000100" + "000000001" + "000000000" +
                // "-00000001" + "0123456789" gives start 1, stop 100, step 1, duration 0 and reset
                // to -1.
                Start = Convert.ToInt32(properties[1].Substring(1, 9));
                Stop = Convert.ToInt32(properties[1].Substring(10, 9));
                Step = Convert.ToInt32(properties[1].Substring(19, 9));
                Duration = Convert.ToInt32(properties[1].Substring(28, 9));
                ResetTo = Convert.ToInt32(properties[1].Substring(37, 9));
                // Base runs to the end of the field, so it must hold no tab; it is written back
                // raw.
                Base = properties[1].Substring(46);
                // A flag other than 0, L or R keeps the current Padding.
                if (properties[2].StartsWith("0")) Padding = Padding.AssertMinLength;
                else if (properties[2].StartsWith("L")) Padding = Padding.PadToMinLengthOnLeftSideOfContent;
                else if (properties[2].StartsWith("R")) Padding = Padding.PadToMinLengthOnRightSideOfContent;
                // properties[2] holds the padding flag, pad char, a 4-digit pad length, then the
                // prefix from 6.
                PadChar = properties[2].Substring(1, 1).ToCharArray()[0];
                PadLength = Convert.ToInt32(properties[2].Substring(2, 4));
                Prefix = Functions.DeUnicode(properties[2].Substring(6));
                Suffix = Functions.DeUnicode(properties[3]);

                // These limits count characters after DeUnicode. The exception raised here is
                // caught below and rewrapped with the whole record text.
                if (Prefix.Length > 40)
                    throw new LabelException("Prefix max. 40 character of content data " + Prefix.Length);
                if (Suffix.Length > 40)
                    throw new LabelException("Suffix max. 40 character of content data " + Suffix.Length);
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing a counter element: " + (properties == null ? null : string.Join(Label.cTAB.ToString(), properties)), ex);
            }
        }

        public override byte[] AssembleString()
        {
            // Rebuilds the whole record: the escape and VC code first, then the tab-separated
            // fields that ParseProperties reads. The properties text given to the constructor
            // starts at ElementName, after that prefix.
            var sb = new StringBuilder();
            // The type is written as the first letter of the enum name, so the names must keep
            // starting with S, T or R to read back. Each number stays nine characters wide, a
            // negative one with its sign inside: -5 becomes "-00000005".
            sb.Append(Label.cESC + ElementCode.ToString()).Append(ElementName).Append(Label.cTAB)
                .Append(SequentialInformation.ToString().Substring(0, 1))
                .Append(Start.ToString("000000000;-00000000")).Append(Stop.ToString("000000000;-00000000"))
                .Append(Step.ToString("000000000;-00000000")).Append(Duration.ToString("000000000;-00000000"))
                .Append(ResetTo.ToString("000000000;-00000000"))
                .Append(Base + Label.cTAB);
            // AssertMinLength and any other value are written as 0, which reads back as
            // AssertMinLength.
            if (Padding == Padding.PadToMinLengthOnLeftSideOfContent) sb.Append("L");
            else if (Padding == Padding.PadToMinLengthOnRightSideOfContent) sb.Append("R");
            else sb.Append("0");
            // PadLength must be 0 to 9999 to keep the four digits the parser takes from offset 2.
            // PadChar must not be a tab, or the split moves every later field.
            sb.Append(PadChar).Append(PadLength.ToString("0000")).Append(Functions.Unicode(Prefix))
                .Append(Label.cTAB).Append(Functions.Unicode(Suffix)).Append(Label.cTAB);

            byte[] b = Encoding.GetEncoding(1252).GetBytes(sb.ToString());

            ElementBytes = b;
            return b;
        }

        internal override void EvaluateDefinitions()
        {
        }

        internal override string GetValue()
        {
            // Only the prefix, the raw Start value and the suffix: with prefix "No." and Start 5
            // the result is "No.5", with no padding and no use of Base.
            return Prefix + Start + Suffix;
        }

        public SequentialInformation SequentialInformation { get; set; }
        public int Start { get; set; }
        public int Stop { get; set; }
        public int Step { get; set; }
        public int Duration { get; set; }
        public int ResetTo { get; set; }
        public int PadLength { get; set; }
    }
}
