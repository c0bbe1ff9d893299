using System;

namespace NorraBex
{
    /// <summary>
    /// Finds the Gregorian month and day of a Persian date
    /// </summary>
    public class GetEnglishMonthNumber
    {
        public string Month { get; set; }
        public string Day { get; set; }

        /// <param name="year">Gregorian year of the date</param>
        /// <param name="month">Persian month</param>
        /// <param name="day">Persian day</param>
        /// <param name="isLeap">Whether the Persian year began on 20 March, in a Gregorian leap year</param>
        public void MonthNumber(int year, int month, int day, bool isLeap)
        {
            // From Dey 11 on (Dey 12 when the year began on 20 March), the Gregorian year is the one after the Persian year's start
            int startYear = month > 10 || (month == 10 && day > (isLeap ? 11 : 10)) ? year - 1 : year;
            int days = month <= 6 ? (month - 1) * 31 + day - 1 : 186 + (month - 7) * 30 + day - 1;
            DateTime date = new DateTime(startYear, 3, FentefenDate.IsLeapYear(startYear) ? 20 : 21).AddDays(days);
            Month = date.Month.ToString("00");
            Day = date.Day.ToString("00");
        }
    }
}
