/*
 * Round-trip tests for the SylaRix label parser. Text is turned into code page 1252 bytes and
 * loaded into a Label. Then its DefinitionElements are checked or edited. Rebuild must give back
 * the same text, or text that loads again with the edited values. Records begin with ESC, fields
 * are split by tabs, and list entries such as month names end with DEL. Load and Rebuilt are the
 * only paths between text and bytes, so every comparison passes through code page 1252.
 */
using System.Linq;
using System.Text;
using SylaRix;
using SylaRix.DefinitionElement;
using Xunit;

namespace Tests
{
    public class LabelTests
    {
        private const string E = "\u001B", T = "\t", D = "\u007F";
        private static readonly Encoding Cp1252 = Encoding.GetEncoding(1252);

        /// <summary>
        /// Twelve entries M1 to M12, each closed by D, which the date record in LabelText carries
        /// as its month table; DateTextAndTableRoundTrip counts these 12.
        /// </summary>
        private static readonly string Months = string.Concat(Enumerable.Range(1, 12).Select(m => "M" + m + D));

        /// <summary>
        /// One record of each kind the tests read, in this order: variable, free variable, counter,
        /// two dates, formula, two barcodes and a text record. The test expects the element name to
        /// be the record code minus its first two letters (VIVIP gives VIP, VDD1 gives D1) and no
        /// name for the barcodes.
        /// </summary>
        private static readonly string LabelText =
            "<LO,F1>" +
            E + "VIVIP" + T + "abc" + T + "Title" + T + "L 00010020pre" + T + "suf" + T +
            E + "VXFX" + T + "content" + T + "0 00000025" + T + T +
            E + "VCCNT" + T + "S000000001000000099000000001000000000000000001" + "0123456789" + T + "L00005P" + T + "S" + T +
            E + "VDD1" + T + "0117-" + D + "17" + D + "05" + "56" + Months + T + "F001002003" +
            E + "VDD2" + T + "05" + T + "VIVIP" + T + "1" +
            E + "VFF2" + T + "02.L 0010VIVIP" + T + "&VCCNT" + T + "+VIVIP" + T + "&FVIXYZ" + T + T +
            E + "B01" + "000800300" +
            E + "B12" + "00241200100205" +
            E + "TXT1" + T + "Hello";

        private static Label Load(string text)
        {
            var label = new Label();
            label.Load(Cp1252.GetBytes(text));
            return label;
        }

        private static string Rebuilt(Label label)
        {
            label.Rebuild();
            return Cp1252.GetString(label.LabelContentBytes);
        }

        [Fact]
        public void LabelLoadsListsAndRebuildsToTheSameBytes()
        {
            var label = Load(LabelText);
            Assert.Equal(new[] { "VIP", "FX", "CNT", "D1", "D2", "F2", null, null }, label.DefinitionElements.Select(e => e.ElementName));
            var variable = (DefinitionVariable)label.DefinitionElements[0];
            Assert.Equal(new[] { "abc", "Title", "pre", "suf" }, new[] { variable.VariableContent, variable.Title, variable.Prefix, variable.Suffix });
            Assert.Equal("content", ((DefinitionFreeVariable)label.DefinitionElements[1]).VariableContent);
            Assert.Equal(99, ((DefinitionCounter)label.DefinitionElements[2]).Stop);
            // The VDD2 record names VIVIP, so the date must point to the very object loaded from
            // the first record, not to a copy.
            Assert.Same(variable, ((DefinitionDate)label.DefinitionElements[4]).VariableField);
            // The formula's first operand comes from the VIVIP reference in its header field. Each
            // later field begins with its operator. A V reference loses two letters (&VCCNT gives
            // & CNT), and an F field is fixed text, shown quoted (&FVIXYZ gives & "VIXYZ").
            Assert.Equal("VIP & CNT + VIP & \"VIXYZ\"", ((DefinitionFormula)label.DefinitionElements[5]).Value);
            Assert.All(label.DefinitionElements.Skip(6), e => Assert.Equal(ElementCodeTypes.B, e.ElementCode));
            Assert.IsType<Barcode_EAN13>(label.DefinitionElements[6]);
            // Byte-exact: the header before the first ESC, the empty fields and the unlisted TXT1
            // record must all come back unchanged.
            Assert.Equal(LabelText, Rebuilt(label));
        }

        [Fact]
        public void EachElementKindRebuildsAsRead()
        {
            string text =
                E + "VIVIP" + T + "abc" + T + new string('é', 45) + T + "L 00010020pre" + T + "suf" + T +
                E + "VXFX" + T + "content" + T + "L*00050010PRE" + T + "SUF" + T +
                E + "VCCNT" + T + "S000000001000000099-00000001000000000000000001" + "0123456789" + T + "L00005&#937;" + T + "S" + T +
                E + "VDD1" + T + "05" + T + "F001-02003" +
                E + "VFF3" + T + "02.L 0010VIVIP" + T + "&F-" + T + "&F&#937;" + T + "&VIVIP" + T + T;
            var label = Load(text);
            var free = (DefinitionFreeVariable)label.DefinitionElements[1];
            // The field L*00050010PRE is read as L for left padding, * as pad character, 0005 as
            // minimum length, 0010 as maximum length and PRE as prefix.
            Assert.Equal(new object[] { Padding.PadToMinLengthOnLeftSideOfContent, '*', 5, 10, "PRE", "SUF" },
                new object[] { free.Padding, free.PadChar, free.MinLength, free.MaxLength, free.Prefix, free.Suffix });
            var counter = (DefinitionCounter)label.DefinitionElements[2];
            // The minus sign in the counter field makes the step -1, and the prefix &#937; is read
            // as the character reference for Ω.
            Assert.Equal(new object[] { -1, "Ω" }, new object[] { counter.Step, counter.Prefix });
            Assert.Equal(-2, ((DefinitionDate)label.DefinitionElements[3]).AddMonths);
            Assert.Equal("VIP & \"-\" & \"Ω\" & VIP", ((DefinitionFormula)label.DefinitionElements[4]).Value);
            // Since Ω is not in code page 1252, an exact match with text means Rebuild writes it
            // back as &#937;, the form it was read in.
            Assert.Equal(text, Rebuilt(label));
            // A formula whose first operand names VIXXX, a variable that is not on the label,
            // gives an empty Value instead of failing.
            Assert.Equal("", ((DefinitionFormula)Load(E + "VFF4" + T + "02.L 0010VIXXX" + T).DefinitionElements[0]).Value);
        }

        [Fact]
        public void DateTextAndTableRoundTrip()
        {
            var date = (DefinitionDate)Load(LabelText).DefinitionElements[3];
            Assert.Equal(new[] { "", "-", "", "" }, date.Data.Take(4).Select(o => o.Value ?? ""));
            Assert.Equal(DateCode.NumericMonth, date.Data[3].DateCode);
            Assert.Equal(12, date.Data[4].DateTable.Count);
            // F001002003 is read as three-digit groups: 001 day, 002 months and 003 years to add.
            Assert.Equal(new[] { 1, 2, 3 }, new[] { date.AddDays, date.AddMonths, date.AddYears });
            date.Data.Add(new DatePrintingOption { DateCode = DateCode.AM_PM_Lowercase });
            // Adding a printing option to Data changes Value with no rebuild step; the new
            // option's code ends the string.
            Assert.EndsWith("c3##", date.Value);
        }

        [Fact]
        public void Pdf417HeightOfThreeDigitsSurvives()
        {
            var label = Load(LabelText);
            var pdf = (Barcode_PDF417)label.DefinitionElements[7];
            Assert.Equal(new[] { 120, 10, 20, 5 }, new[] { pdf.Height, pdf.Columns, pdf.Rows, pdf.Level });
            // A three-digit height that differs from the loaded one checks that Rebuild writes
            // every digit back where Load reads it.
            pdf.Height = 123;
            var reloaded = (Barcode_PDF417)Load(Rebuilt(label)).DefinitionElements[7];
            Assert.Equal(123, reloaded.Height);
        }

        [Fact]
        public void TextOutsideTheCodePageSurvives()
        {
            var label = Load(LabelText);
            ((DefinitionVariable)label.DefinitionElements[0]).VariableContent = "Ő€&#65;";
            var reloaded = (DefinitionVariable)Load(Rebuilt(label)).DefinitionElements[0];
            Assert.Equal("Ő€&#65;", reloaded.VariableContent);
        }

        [Fact]
        public void UnknownRecordPassesThroughAndBrokenRecordThrows()
        {
            // An unknown record Q1, an unknown barcode B99 and text before the first ESC must pass
            // through Load and Rebuild unchanged.
            string text = "head" + E + "Q1" + T + "x" + D + E + "B99" + "1234";
            Assert.Equal(text, Rebuilt(Load(text)));
            // A known record whose fields cannot be parsed throws LabelException while loading,
            // for a counter and for a barcode alike.
            Assert.Throws<LabelException>(() => Load(E + "VCCNT" + T + "X"));
            Assert.Throws<LabelException>(() => Load(E + "B01" + "00x"));
        }
    }
}
