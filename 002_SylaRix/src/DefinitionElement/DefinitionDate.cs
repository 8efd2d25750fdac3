/*
 * Parses, rebuilds and renders a date variable element with code VD. The constructor splits the
 * cTAB-separated properties into a name, a run of two-digit format codes, and either an offset
 * field or a variable-field reference. ParsePrintingOptions turns the codes into
 * DatePrintingOption entries. AssembleString writes entries and offsets back as code page 1252
 * bytes and stores them in ElementBytes. EvaluateDefinitions must run after the label's
 * DefinitionElements are filled, because AssembleString writes the variable reference only once
 * VariableField is resolved. GetValue renders the entries as '#'-terminated pattern tokens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SylaRix.DefinitionElement
{
    /// <summary>
    /// VariableContent is just a view of VariableDate, and the printed layout lives in Data.
    /// </summary>
    public sealed class DefinitionDate : BaseVariableDefinitionElement<DateTime>
    {
        public List<DatePrintingOption> Data { get; set; } = new List<DatePrintingOption>();
        /// <summary>
        /// Recomputed from Data through GetValue on every read, never cached.
        /// </summary>
        public string Value
        {
            get { return GetValue(); }
        }

        /// <summary>
        /// First character of the third property. "F" means day/month/year offsets, "O" adds
        /// hour/minute/second offsets, and "V" means the field names another variable. Any other
        /// letter leaves all offsets at zero. Offsets set through the public setters are only
        /// written back when the parsed Version is "F" or "O".
        /// </summary>
        private string Version { get; set; }
        public int AddSeconds { get; set; }
        public int AddMinutes { get; set; }
        public int AddHours { get; set; }
        public int AddDays { get; set; }
        public int AddMonths { get; set; }
        public int AddYears { get; set; }
        /// <summary>
        /// Read only for "V" elements, and written back only when a resolved VariableField exists.
        /// </summary>
        public Advance Advance { get; set; }
        /// <summary>
        /// Assigned by EvaluateDefinitions and null until then.
        /// </summary>
        public BaseDefinitionElement VariableField { get; set; }
        public string VariableFieldName { get; set; }
        public DateTime VariableDate { get; set; }
        public override DateTime VariableContent
        {
            get { return VariableDate; }
            set { VariableDate = value; }
        }

        /// <summary>
        /// ElementCode is fixed to VD, and the given bytes are kept as ElementBytes until
        /// AssembleString replaces them.
        /// </summary>
        public DefinitionDate(Label label, string properties, byte[] elementBytes)
        {
            Label = label;
            ElementCode = ElementCodeTypes.VD;
            ElementBytes = elementBytes;
            
            // At least three cTAB-separated parts are needed, and four for "V". With fewer, the
            // index access fails and ParseProperties rewraps the error as a LabelException.
            string[] keywords = properties.Split(Label.cTAB);

            ParseProperties(keywords);
        }

        private void ParseProperties(string[] properties)
        {
            try
            {
                base.ElementName = properties[0];
                this.Data = ParsePrintingOptions(properties[1]);
                // Each offset field is 3 characters, for example "F001-02000" gives 1 day, -2 months
                // and 0 years. "O" adds 3 more each for hours, minutes and seconds.
                Version = properties[2].Substring(0, 1);

                // A third property too short for these substrings makes Substring throw, and the
                // catch below turns that into a LabelException.
                if (Version == "F" || Version == "O")
                {
                    AddDays = Convert.ToInt16(properties[2].Substring(1, 3));
                    AddMonths = Convert.ToInt16(properties[2].Substring(4, 3));
                    AddYears = Convert.ToInt16(properties[2].Substring(7, 3));
                }

                // "O" continues with three more 3-character fields, so an "O" field needs 19
                // characters where "F" needs 10.
                if (Version == "O")
                {
                    AddHours = Convert.ToInt16(properties[2].Substring(10, 3));
                    AddMinutes = Convert.ToInt16(properties[2].Substring(13, 3));
                    AddSeconds = Convert.ToInt16(properties[2].Substring(16, 3));
                }
                else if (Version == "V")
                {
                    // The whole third property, including its leading V, becomes the name.
                    // EvaluateDefinitions compares it with element code plus name, so "VCLOT"
                    // matches a VC element named LOT.
                    VariableFieldName = properties[2];
                    Advance = (Advance)Convert.ToInt16(properties[3]);
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as the inner exception, and the message shows the
                // properties joined again with cTAB.
                throw new LabelException("Error while parsing an date element: " + (properties == null ? null : string.Join(Label.cTAB.ToString(), properties)), ex);
            }
        }

        /// <summary>
        /// Rebuilds the element as cESC, "VD", the name and cTAB. Then come each option's two-digit
        /// code with its table entries or text, each ended by cDEL, then cTAB and the offset or
        /// reference block.
        /// </summary>
        public override byte[] AssembleString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(Label.cESC.ToString() + ElementCode.ToString()).Append(ElementName).Append(Label.cTAB);
            foreach (DatePrintingOption item in Data)
            {
                // Written with "00", so code 7 becomes "07".
                stringBuilder.Append(((int)item.DateCode).ToString("00"));

                // Each table entry gets its own trailing cDEL, the same separator
                // ParsePrintingOptions stepped over when reading them.
                if (item.DateTable != null)
                    foreach (var value in item.DateTable)
                        stringBuilder.Append(value + Label.cDEL.ToString());

                if (item.DateCode == DateCode.Text)
                    stringBuilder.Append(item.Value).Append(Label.cDEL);
            }

            stringBuilder.Append(Label.cTAB);
            // "000;-00" keeps each field three characters wide for -99 to 999. For example, 1
            // gives "001", 0 gives "000" and -2 gives "-02", matching the 3-character substrings
            // the parser reads.
            if (Version == "F")
            {
                stringBuilder.Append(Version + AddDays.ToString("000;-00"));
                stringBuilder.Append(AddMonths.ToString("000;-00"));
                stringBuilder.Append(AddYears.ToString("000;-00"));
            }
            else if (Version == "O")
            {
                stringBuilder.Append(Version + AddDays.ToString("000;-00"));
                stringBuilder.Append(AddMonths.ToString("000;-00"));
                stringBuilder.Append(AddYears.ToString("000;-00"));
                stringBuilder.Append(AddHours.ToString("000;-00"));
                stringBuilder.Append(AddMinutes.ToString("000;-00"));
                stringBuilder.Append(AddSeconds.ToString("000;-00"));
            }
            // Written only after EvaluateDefinitions has found the referenced element. The output
            // is code plus name, cTAB, then Advance as an integer.
            if (!string.IsNullOrEmpty(VariableFieldName) && VariableField != null)
                stringBuilder.Append(VariableField.ElementCode.ToString() + VariableField.ElementName).Append(Label.cTAB).Append((int)Advance);

            byte[] bytes = Encoding.GetEncoding(1252).GetBytes(stringBuilder.ToString());
            // The new bytes replace ElementBytes as well as being returned.
            ElementBytes = bytes;
            return bytes;
        }

        /// <summary>
        /// Scans every element of the label. If several match code plus name, the last one assigned
        /// wins.
        /// </summary>
        internal override void EvaluateDefinitions()
        {
            // if we have selected a VariableFieldName (VF, VC, VD, VI)
            if (VariableFieldName != "")
            {
                foreach (BaseDefinitionElement variableDefinition in base.Label.DefinitionElements)
                {
                    if (variableDefinition.ElementCode.ToString() + variableDefinition.ElementName == VariableFieldName)
                        VariableField = variableDefinition;
                }
            }
        }






        /// <summary>
        /// Walks the code string with index i. Each pass reads two digits at i, and i grows by 2 at
        /// the end. Text and table codes also move i past their payload and cDEL separators.
        /// Example: "0117ab", cDEL, "10". i=0 reads Day, then i=2. At i=2 it reads Text, takes "ab"
        /// and moves i to 5, then to 7. At i=7 it reads "10" as Year_4Digits, i becomes 9, and the
        /// loop ends.
        /// </summary>
        List<DatePrintingOption> ParsePrintingOptions(string printingOptions)
        {
            var list = new List<DatePrintingOption>();

            for (int i = 0; i < printingOptions.Length;)
            {
                try
                {
                    var option = new DatePrintingOption();

                    // Codes above 99, such as 590, can never be read from two digits.
                    option.DateCode = (DateCode)(ushort)Convert.ToInt16(printingOptions.Substring(i, 2));

                    // Only Text and the five *_Table codes consume characters beyond the two code
                    // digits. A number with no named member, such as 23, is still cast, added and
                    // consumes just its two digits.
                    switch (option.DateCode)
                    {
                        case DateCode.Day:
                        case DateCode.Day_WithoutLeadingZero:
                        case DateCode.WeekOfYear_WithLeadingZeros:
                        case DateCode.DayOfWeek_ISO8601:
                        case DateCode.NumericMonth:
                        case DateCode.NumericMonth_WithoutLeadingZero:
                        case DateCode.AlphaMonth:
                        case DateCode.Year_2Digits:
                        case DateCode.Year2Digits_WithtoutLeadingZero:
                        case DateCode.Year_4Digits:
                        case DateCode.LastDigitOfYear:
                        case DateCode.JulianDate_European:
                        case DateCode.JulianDate_USA:
                        case DateCode.Hours:
                        case DateCode.Minutes:
                        case DateCode.Seconds:
                            break;
                        case DateCode.Text:
                            option.Value = printingOptions.Substring(i).Split(Label.cDEL)[0].Substring(2);
                            i += option.Value.Length + 1;
                            break;
                        case DateCode.WeekOfYear_WithoutLeadingZero:
                        case DateCode.DayOfWeek_Sunday1:
                        case DateCode.WeekOfYear_USA:
                        case DateCode.WeekOfYear_USA_WithoutLeadingZero:
                        case DateCode.HourCode:
                        case DateCode.DayCode:
                        case DateCode.DayOfMonthCode:
                        case DateCode.MonthCode:
                        case DateCode.YearCode:
                            break;
                        case DateCode.DayOfWeekCode_Table:
                        case DateCode.DayOfMonthCode_Table:
                        case DateCode.MonthCode_Table:
                        case DateCode.YearCode_Table:
                        case DateCode.HourCode_Table:
                            {
                                // Takes entries until the count from GetElementsCount is reached,
                                // for example 12 for MonthCode_Table. Each entry moves i by its
                                // length plus one cDEL. i stays relative to the code start, and
                                // the +2 at the end of the loop covers the code digits.
                                int elementsCount = GetElementsCount(option.DateCode);
                                option.DateTable = new List<string>();
                                var values = printingOptions.Substring(i + 2).Split(Label.cDEL);
                                foreach (string value in values)
                                {
                                    option.DateTable.Add(value);
                                    i = i + value.Length + 1;

                                    if (option.DateTable.Count == elementsCount)
                                        break;
                                }
                            }
                            break;
                        case DateCode.HourFormat12:
                        case DateCode.AM_PM:
                        case DateCode.AM_PM_Lowercase:
                        case DateCode.WeekInternatinal:
                            break;
                    }

                    list.Add(option);
                }
                catch (System.Exception ex)
                {
                    // Any failure, such as non-digit code characters or a single character left at
                    // the end, becomes a LabelException carrying the inner message.
                    throw new LabelException("Error in parsing the DateCode in label" + Environment.NewLine + ex.Message, ex);
                }
                i += 2; //start from Seperator plus 2
            }

            return list;
        }




        /// <summary>
        /// Number of entries each lookup table holds. It is only called for the five table codes,
        /// so the 0 default is not reached from ParsePrintingOptions.
        /// </summary>
        private int GetElementsCount(DateCode dateCode)
        {
            switch (dateCode)
            {
                case DateCode.DayOfWeekCode_Table:
                    return 7;
                case DateCode.DayOfMonthCode_Table:
                    return 31;
                case DateCode.MonthCode_Table:
                    return 12;
                case DateCode.YearCode_Table:
                    return 20;
                case DateCode.HourCode_Table:
                    return 24;
                default:
                    return 0;
            }
        }



        /// <summary>
        /// Concatenates GetExpression for each option in order. An empty Data gives an empty
        /// string.
        /// </summary>
        internal override string GetValue()
        {
            string result = "";
            foreach (var item in Data)
                result += GetExpression(item);

            return result;
        }

        /// <summary>
        /// Maps a code to a short pattern token, for example NumericMonth to "MM" and Year_4Digits
        /// to "yyyy". Every token ends with "#", so Day, Text "/" and NumericMonth give "dd#/#MM#".
        /// </summary>
        private string GetExpression(DatePrintingOption option)
        {
            string result = "";
            switch (option.DateCode)
            {
                case DateCode.Day_WithoutLeadingZero:
                    result += "d";
                    break;
                case DateCode.Day:
                    result += "dd";
                    break;
                case DateCode.WeekOfYear_WithLeadingZeros:
                    result += "k";
                    break;
                case DateCode.DayOfWeek_ISO8601:
                    result += "w";
                    break;
                case DateCode.NumericMonth:
                    result += "MM";
                    break;
                case DateCode.NumericMonth_WithoutLeadingZero:
                    result += "M";
                    break;
                case DateCode.AlphaMonth:
                    result += "MMM";
                    break;
                case DateCode.Year_2Digits:
                    result += "yy";
                    break;
                case DateCode.Year2Digits_WithtoutLeadingZero:
                    result += "y";
                    break;
                case DateCode.Year_4Digits:
                    result += "yyyy";
                    break;
                case DateCode.LastDigitOfYear:
                    result += "v";
                    break;
                case DateCode.JulianDate_European:
                    result += "J";
                    break;
                case DateCode.JulianDate_USA:
                    result += "JJ";
                    break;
                case DateCode.Hours:
                    result += "hh";
                    break;
                case DateCode.Minutes:
                    result += "mm";
                    break;
                case DateCode.Seconds:
                    result += "ss";
                    break;
                case DateCode.Text:
                    result += option.Value;
                    break;
                case DateCode.WeekOfYear_WithoutLeadingZero:
                    break;
                case DateCode.DayOfWeek_Sunday1:
                    result += "c2";
                    break;
                case DateCode.WeekOfYear_USA:
                    break;
                case DateCode.WeekOfYear_USA_WithoutLeadingZero:
                    break;
                case DateCode.HourCode:
                    result += "c5";
                    break;
                case DateCode.DayCode:
                    result += "c1";
                    break;
                // Plain codes and their table variants share tokens. DayCode, DayOfMonthCode and
                // DayOfMonthCode_Table all give "c1".
                case DateCode.DayOfMonthCode:
                    result += "c1";
                    break;
                case DateCode.MonthCode:
                    result += "c3";
                    break;
                case DateCode.YearCode:
                    result += "c4";
                    break;
                case DateCode.DayOfWeekCode_Table:
                    result += "c2";
                    break;
                case DateCode.DayOfMonthCode_Table:
                    result += "c1";
                    break;
                case DateCode.MonthCode_Table:
                    result += "c3";
                    break;
                case DateCode.YearCode_Table:
                    result += "c4";
                    break;
                case DateCode.HourCode_Table:
                    result += "c5";
                    break;
                case DateCode.HourFormat12:
                    break;
                // Appending a null Value adds nothing, and the lowercase variant uses ?. so a null
                // Value is skipped in the same way.
                case DateCode.AM_PM:
                    result += option.Value;
                    break;
                case DateCode.AM_PM_Lowercase:
                    result += option.Value?.ToLower();
                    break;
                case DateCode.WeekInternatinal:
                    break;

                default:
                    break;
            }
            return result + "#";
        }
    }
}
