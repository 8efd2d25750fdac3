/*
 * Defines the numeric date format codes and the option record that DefinitionDate builds from
 * them. Each option pairs a code with its literal text or its lookup table.
 */
using System.Collections.Generic;

namespace SylaRix
{
    /// <summary>
    /// Format codes for Date.
    /// </summary>
    public enum DateCode
    {
        Day = 1,
        Day_WithoutLeadingZero = 2,
        WeekOfYear_WithLeadingZeros = 3,
        DayOfWeek_ISO8601 = 4,
        NumericMonth = 5,
        NumericMonth_WithoutLeadingZero = 6,
        AlphaMonth = 7,
        Year_2Digits = 8,
        Year2Digits_WithtoutLeadingZero = 9,
        Year_4Digits = 10,
        LastDigitOfYear = 11,
        JulianDate_European = 12,
        JulianDate_USA = 13,
        Hours = 14,
        Minutes = 15,
        Seconds = 16,
        Text = 17,
        WeekOfYear_WithoutLeadingZero = 18,
        DayOfWeek_Sunday1 = 19,
        WeekOfYear_USA = 20,
        WeekOfYear_USA_WithoutLeadingZero = 21,
        HourCode = 22,
        DayCode = 50,
        DayOfMonthCode = 51,
        MonthCode = 52,
        YearCode = 53,
        DayOfWeekCode_Table = 54,
        DayOfMonthCode_Table = 55,
        MonthCode_Table = 56,
        YearCode_Table = 57,
        /// <summary>
        /// Values are not in ascending order here: 61 follows 57 and precedes 58. Look codes up by
        /// value, never by position.
        /// </summary>
        HourCode_Table = 61,
        HourFormat12 = 58,
        AM_PM = 590,
        AM_PM_Lowercase = 591,
        WeekInternatinal = 60,
    }

    /// <summary>
    /// One parsed piece of a date layout. ParsePrintingOptions fills Value only for Text and
    /// DateTable only for the five *_Table codes, so both stay null for every other code.
    /// </summary>
    public struct DatePrintingOption
    {
        public DateCode DateCode;
        public string Value;
        public List<string> DateTable;
    }
}
