/*
 * Reads, resolves, rebuilds and displays a formula variable element with code VF. The constructor
 * parses precision, decimal character, padding and the raw formula parts into FormulaContent.
 * EvaluateDefinitions, run once the label's DefinitionElements exist, turns those parts into
 * Formula entries. AssembleString goes the other way: it rebuilds FormulaContent and
 * VariableContent from Formula, then encodes the element in code page 1252. GetValue renders
 * Formula as a readable, space-separated expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SylaRix.DefinitionElement
{
    /// <summary>
    /// Formula variable definition (element code VF). FormulaContent holds the raw tab-separated
    /// parts, Formula holds the resolved parts: element references, operator characters and
    /// literal text.
    /// </summary>
    public sealed class DefinitionFormula : BaseVariableDefinitionElement<string>
    {
        /// <summary>
        /// Two-digit precision from the header, written back with "00".
        /// </summary>
        public int Precision { get; set; }
        public char DecimalChar { get; set; } = '.';
        /// <summary>
        /// Raw parts as last read or assembled. Each part may begin with one operator character.
        /// </summary>
        private List<string> FormulaContent { get; set; } = new List<string>();
        public List<object> Formula { get; set; } = new List<object>();
        public char PadChar { get; set; } = ' ';
        public int PadLength { get; set; }
        /// <summary>
        /// Also the value kept when the padding letter is none of "0", "L" or "R".
        /// </summary>
        public Padding Padding { get; set; } = Padding.AssertMinLength;
        public string Value
        {
            get { return GetValue(); }
        }


        /// <summary>
        /// ElementCode is fixed to VF, and Formula stays empty until EvaluateDefinitions runs.
        /// </summary>
        public DefinitionFormula(Label label, string properties, byte[] elementBytes)
        {
            Label = label;

            ElementCode = ElementCodeTypes.VF;
            ElementBytes = elementBytes;
            
            string[] keywords = properties.Split(Label.cTAB);
            ParseProperties(keywords);
        }

        private void ParseProperties(string[] properties)
        {
            try
            {
                base.ElementName = properties[0];
                // The second property starts with a fixed header followed by the first formula
                // part. Example: "02.L 0010+VIA" gives precision 2, decimal '.', left padding and
                // pad char ' '. It also gives pad length 10 and the part "+VIA", which is passed
                // through Functions.DeUnicode.
                Precision = Convert.ToInt32(properties[1].Substring(0, 2));
                DecimalChar = properties[1].Substring(2, 1).ToCharArray()[0];

                string temp = properties[1].Substring(3);
                // An unrecognized padding letter leaves Padding at its AssertMinLength default,
                // the same as "0".
                if (temp.StartsWith("0"))
                    Padding = Padding.AssertMinLength;
                else if (temp.StartsWith("L"))
                    Padding = Padding.PadToMinLengthOnLeftSideOfContent;
                else if (temp.StartsWith("R"))
                    Padding = Padding.PadToMinLengthOnRightSideOfContent;

                PadChar = temp.Substring(1, 1).ToCharArray()[0];
                PadLength = Convert.ToInt32(temp.Substring(2, 4));
                FormulaContent.Add(Functions.DeUnicode(temp.Substring(6)));

                // Remaining properties are further parts. Empty ones, such as those left by the
                // trailing cTAB characters AssembleString writes, are skipped.
                for (int i = 2; i < properties.Length; i++)
                    if (properties[i] != "")
                        FormulaContent.Add(Functions.DeUnicode(properties[i]));

                // VariableContent becomes all parts joined with no separator.
                foreach (var item in FormulaContent)
                    VariableContent += item;
            }
            catch (Exception ex)
            {
                throw new LabelException("Error while parsing an alphanumeric element: " + (properties == null ? null : string.Join(Label.cTAB.ToString(), properties)), ex);
            }
        }

        /// <summary>
        /// Formula is the source here, so EvaluateDefinitions must have run first. Otherwise the
        /// empty Formula produces no parts and FormulaContent is emptied.
        /// </summary>
        public override byte[] AssembleString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // The header mirrors the parser: precision as "00", the decimal char, then the padding
            // letter.
            stringBuilder.Append(Label.cESC.ToString() + ElementCode.ToString()).Append(ElementName).Append(Label.cTAB).Append(Precision.ToString("00"));
            stringBuilder.Append(DecimalChar.ToString());
            if (Padding == Padding.PadToMinLengthOnLeftSideOfContent)
                stringBuilder.Append("L");
            else if (Padding == Padding.PadToMinLengthOnRightSideOfContent)
                stringBuilder.Append("R");
            else
                stringBuilder.Append("0");

            List<string> formulaContentList = new List<string>();
            string op = "";
            // An operator (a char) is not written on its own. It is held in op and put in front of
            // every following part. Literal text gets the "F" marker and is encoded as it was read,
            // and references get their code plus name, for example "+VIPRICE" or "&Fabc".
            foreach (var item in Formula)
            {
                BaseDefinitionElement element = item as BaseDefinitionElement;
                if (element != null)
                {
                    formulaContentList.Add(op + element.ElementCode.ToString() + element.ElementName);
                    continue;
                }

                if (item is char)
                    op = item.ToString();
                else
                    formulaContentList.Add(op + "F" + Functions.Unicode(item.ToString()));
            }

            FormulaContent = formulaContentList; //update to the last content

            string content = "";
            // Each part is followed by cTAB. The first part therefore lands directly after the
            // four pad-length digits, as the parser expects, and the rest become separate
            // properties.
            foreach (var item in FormulaContent)
                content = content + item + Label.cTAB.ToString();

            VariableContent = content;

            //add byte padding
            stringBuilder.Append(PadChar).Append(PadLength.ToString("0000")).Append(VariableContent).Append(Label.cTAB);
            byte[] bytes = Encoding.GetEncoding(1252).GetBytes(stringBuilder.ToString());
            ElementBytes = bytes;
            return bytes;
        }

        /// <summary>
        /// Recognizes the five single-character operators &amp;, +, -, * and backslash.
        /// </summary>
        private bool IsOperator(string op)
        {
            if (op == "&" || op == "+" || op == "-" || op == "*" || op == @"\")
                return true;

            return false;
        }

        /// <summary>
        /// Turns the raw parts into Formula. A leading operator becomes a separate entry, and "F"
        /// after it marks literal text. A reference that cannot be found in
        /// Label.DefinitionElements is dropped without any error.
        /// </summary>
        internal override void EvaluateDefinitions()
        {
            // Formula is rebuilt from scratch, so a second call replaces earlier entries rather
            // than appending to them.
            Formula = new List<object>();
            foreach (var item in FormulaContent)
            {
                string content = item;

                // A leading operator, as AssembleString writes it, becomes a separate char entry.
                if (content.Length > 0 && IsOperator(content.Substring(0, 1)))
                {
                    Formula.Add(content[0]);
                    content = content.Substring(1);
                }

                // Any part whose remaining text starts with F is taken as literal text with the F
                // removed. For example, "-Fkg" yields '-' followed by "kg".
                if (content.StartsWith("F"))
                {
                    Formula.Add(content.Substring(1));
                    continue;
                }

                // Parts starting with VI, VC, VD, VF or VX are looked up by code plus name.
                // Anything else is kept as a plain string.
                switch (TryToGetElementCodeType(content))
                {
                    case ElementCodeTypes.VI:
                    case ElementCodeTypes.VC:
                    case ElementCodeTypes.VD:
                    case ElementCodeTypes.VF:
                    case ElementCodeTypes.VX:
                        var definition = GetElement(content);
                        if (definition != null)
                            Formula.Add(definition);
                        break;
                    default:
                        Formula.Add(content);
                        break;
                }
            }
        }

        /// <summary>
        /// Builds a display string. Resolved references show only their ElementName, operators show
        /// as the char, and literal text is quoted, each piece preceded by a space. Example:
        /// [reference A, '+', "kg"] gives A + "kg".
        /// </summary>
        internal override string GetValue()
        {
            string result = "";
            foreach (var item in Formula)
            {
                DefinitionVariable variable = item as DefinitionVariable;
                if (variable != null)
                {
                    result += " " + variable.ElementName;
                    continue;
                }

                DefinitionFreeVariable freevariable = item as DefinitionFreeVariable;
                if (freevariable != null)
                {
                    result += " " + freevariable.ElementName;
                    continue;
                }

                DefinitionCounter counter = item as DefinitionCounter;
                if (counter != null)
                {
                    result += " " + counter.ElementName;
                    continue;
                }

                DefinitionDate date = item as DefinitionDate;
                if (date != null)
                {
                    result += " " + date.ElementName;
                    continue;
                }

                DefinitionFormula formula = item as DefinitionFormula;
                if (formula != null)
                {
                    result += " " + formula.ElementName;
                    continue;
                }

                if (item is char)
                    result += " " + item;
                else
                    result += " \"" + item + "\"";
            }

            // Control characters and the backslash-tagged markers become brace tokens. The second
            // pass drops the quotes when a literal was just one such token, so a literal "\r"
            // shows as {CR}, not "{CR}".
            result = result.Replace("\r", "{CR}");
            result = result.Replace("\n", "{LF}");
            result = result.Replace(@"\<FNC1>", "{FNC1}");
            result = result.Replace(@"\<C128_FNC1>", "{FNC2}");
            result = result.Replace(@"\<C128_FNC3>", "{FNC3}");
            result = result.Replace(@"\<C128_FNC4>", "{FNC4}");

            result = result.Replace("\"" + "{CR}" + "\"", "{CR}");
            result = result.Replace("\"" + "{LF}" + "\"", "{LF}");
            result = result.Replace("\"" + "{FNC1}" + "\"", "{FNC1}");
            result = result.Replace("\"" + "{FNC2}" + "\"", "{FNC2}");
            result = result.Replace("\"" + "{FNC3}" + "\"", "{FNC3}");
            result = result.Replace("\"" + "{FNC4}" + "\"", "{FNC4}");

            // Removes the leading space. An empty Formula gives an empty value.
            return result.Length > 0 ? result.Substring(1) : result;
        }

        /// <summary>
        /// Returns the first element whose code plus name equals the text, or null when none does.
        /// </summary>
        private BaseDefinitionElement GetElement(string item)
        {
            foreach (var element in Label.DefinitionElements)
                if (element.ElementCode.ToString() + element.ElementName == item)
                    return element;

            return null;
        }

        /// <summary>
        /// Only the first two characters are compared, and text shorter than two characters gives
        /// UNKNOWN.
        /// </summary>
        static private ElementCodeTypes TryToGetElementCodeType(string elementCodeCharacter)
        {
            if (elementCodeCharacter.Length > 1)
                switch (elementCodeCharacter.Substring(0, 2))
                {
                    case "VI":
                        return ElementCodeTypes.VI;
                    case "VC":
                        return ElementCodeTypes.VC;
                    case "VD":
                        return ElementCodeTypes.VD;
                    case "VF":
                        return ElementCodeTypes.VF;
                    case "VX":
                        return ElementCodeTypes.VX;
                    case "T":
                        return ElementCodeTypes.T;
                    case "B":
                        return ElementCodeTypes.B;
                    case "G":
                        return ElementCodeTypes.G;
                    case "L":
                        return ElementCodeTypes.L;
                    case "S":
                        return ElementCodeTypes.X;
                    case "X07":
                        return ElementCodeTypes.X;
                    case "Q":
                        return ElementCodeTypes.Q;
                }
            return ElementCodeTypes.UNKNOWN;
        }
    }
}
