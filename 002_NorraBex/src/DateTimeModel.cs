using System;

namespace NorraBex
{
    /// <summary>
    /// A date as strings; a new one holds today's Gregorian date
    /// </summary>
    public class DateTimeModel
    {
        public string Year { get; set; } = DateTime.Now.ToString("yyyy");
        public string Month { get; set; } = DateTime.Now.ToString("MM");
        public string Day { get; set; } = DateTime.Now.ToString("dd");
        public string DayName { get; set; } = DateTime.Now.DayOfWeek.ToString();
    }
}
