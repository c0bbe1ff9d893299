using System;

namespace NorraBex
{
    /// <summary>
    /// Finds the Persian month and day of a Gregorian date
    /// </summary>
    public class GetPersiaMonthNumber
    {
        public string Month { get; set; }
        public string Day { get; set; }

        /// <param name="year">Imperial year of the date</param>
        /// <param name="month">Gregorian month</param>
        /// <param name="day">Gregorian day</param>
        /// <param name="isLeap">Whether the Gregorian year is leap</param>
        public void MonthNumber(int year, int month, int day, bool isLeap)
        {
            // The Persian year starts on 21 March, or on 20 March in a Gregorian leap year
            int startYear = year - 559;
            bool beforeNewYear = month < 3 || (month == 3 && day < (isLeap ? 20 : 21));
            DateTime start = new DateTime(startYear, 3, FentefenDate.IsLeapYear(startYear) ? 20 : 21);
            int days = (new DateTime(beforeNewYear ? startYear + 1 : startYear, month, day) - start).Days;
            int persiaMonth = days < 186 ? days / 31 + 1 : (days - 186) / 30 + 7;
            int persiaDay = days < 186 ? days % 31 + 1 : (days - 186) % 30 + 1;
            Month = persiaMonth.ToString("00");
            Day = persiaDay.ToString("00");
        }
    }
}
