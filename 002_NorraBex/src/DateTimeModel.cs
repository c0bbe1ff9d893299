using System;
using System.Globalization;

namespace NorraBex
{
    /// <summary>
    /// A date as strings; a new one holds today's Gregorian date
    /// </summary>
    public class DateTimeModel
    {
        public string Year { get; set; } = DateTime.Now.ToString("yyyy", CultureInfo.InvariantCulture);
        public string Month { get; set; } = DateTime.Now.ToString("MM", CultureInfo.InvariantCulture);
        public string Day { get; set; } = DateTime.Now.ToString("dd", CultureInfo.InvariantCulture);
        public string DayName { get; set; } = DateTime.Now.DayOfWeek.ToString();
    }
}
