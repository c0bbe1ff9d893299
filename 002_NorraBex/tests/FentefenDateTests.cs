/*
 * xUnit tests of FentefenDate's static members: today's date in both calendars, also under other
 * cultures, conversions each way across the Persian new year and the Gregorian new year, day,
 * month and season names, month lengths, leap years and events.
 */
using System;
using System.Globalization;
using NorraBex;
using Xunit;
using static NorraBex.FentefenDate;

namespace NorraBex.Tests
{
    public class FentefenDateTests
    {
        [Fact]
        public void TodayInBothCalendars()
        {
            var ad = GetDateNow(DateType.AD);
            Assert.Equal(DateTime.Now.ToString("yyyy/MM/dd"), $"{ad.Year}/{ad.Month}/{ad.Day}");
            Assert.Equal(DateTime.Now.DayOfWeek.ToString(), ad.DayName);

            var ir = GetDateNow(DateType.IR, Language.En);
            // Today's Persian date is converted back, and only its month and day are compared with
            // the machine date.
            var back = GetDateFrom($"{ir.Year}/{ir.Month}/{ir.Day}", ConvertType.FromPersiaToEnglish);
            Assert.Equal(DateTime.Now.ToString("MM/dd"), $"{back.Month}/{back.Day}");

            // The same on a machine whose culture writes dates with another separator or calendar
            var culture = CultureInfo.CurrentCulture;
            // The finally block puts the original culture back even when an assertion fails, so
            // later tests keep the machine's culture.
            try
            {
                foreach (var name in new[] { "de-DE", "fa-IR" })
                {
                    // German and Persian cultures use other separators or calendars, yet the
                    // results must match the ones computed above.
                    CultureInfo.CurrentCulture = new CultureInfo(name);
                    Assert.Equal($"{ir.Year}/{ir.Month}/{ir.Day}", Text(GetDateNow(DateType.IR, Language.En)));
                    Assert.Equal($"{ad.Year}/{ad.Month}/{ad.Day}", Text(GetDateNow(DateType.AD)));
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        private static string Text(DateTimeModel model) => $"{model.Year}/{model.Month}/{model.Day}";

        /// <summary>
        /// 2024 is leap, so its Persian year starts on 20 March; 2025 is not, so its year starts on
        /// 21 March. For 2024-09-22, which is 186 days after 20 March, 186 becomes month 7 and day
        /// 1, and the dashes are accepted as separators.
        /// </summary>
        [Theory]
        [InlineData("2024/03/19", "2582/12/29", "Tuesday")]
        [InlineData("2024/03/20", "2583/01/01", "Wednesday")]
        [InlineData("2024-09-22", "2583/07/01", "Sunday")]
        [InlineData("2025/01/01", "2583/10/12", "Wednesday")]
        [InlineData("2025/03/20", "2583/12/30", "Thursday")]
        [InlineData("2025/03/21", "2584/01/01", "Friday")]
        public void GregorianToPersia(string date, string persia, string dayName)
        {
            var model = GetDateFrom(date, ConvertType.FromEnglishToPersia, Language.En);
            Assert.Equal(persia, $"{model.Year}/{model.Month}/{model.Day}");
            Assert.Equal(dayName, model.DayName);
        }

        /// <summary>
        /// 2583/10/11 and 10/12 fall on either side of 1 January, in a year that began on 20 March.
        /// </summary>
        [Theory]
        [InlineData("2583/01/01", "2024/03/20")]
        [InlineData("2583/06/31", "2024/09/21")]
        [InlineData("2583/10/11", "2024/12/31")]
        [InlineData("2583/10/12", "2025/01/01")]
        [InlineData("2583/12/30", "2025/03/20")]
        [InlineData("2584/01/01", "2025/03/21")]
        [InlineData("2583-10-12", "2025/01/01")]
        public void PersiaToGregorian(string persia, string date)
        {
            var model = GetDateFrom(persia, ConvertType.FromPersiaToEnglish, Language.Pr);
            Assert.Equal(date, $"{model.Year}/{model.Month}/{model.Day}");
            // The day name must equal the Persian-language name computed for the Gregorian result.
            Assert.Equal(DayName(model, DateType.AD, Language.Pr), model.DayName);
        }

        [Fact]
        public void DayMonthAndSeasonNames()
        {
            // 2583/01/01 and 2024/03/20 are the same Wednesday, once in English and once in
            // Persian.
            Assert.Equal("Wednesday", DayName(new DateTimeModel { Year = "2583", Month = "01", Day = "01" }, DateType.IR, Language.En));
            Assert.Equal("چهار شنبه", DayName(new DateTimeModel { Year = "2024", Month = "03", Day = "20" }, DateType.AD, Language.Pr));
            Assert.Equal("Farvardin", MonthName(1, DateType.IR, Language.En));
            Assert.Equal("دسامبر", MonthName(12, DateType.AD, Language.Pr));
            // February counts as winter in the Gregorian calendar, while Persian month 3 is spring
            // and month 9 is autumn.
            Assert.Equal("Winter", SeasonName(2, DateType.AD, Language.En));
            Assert.Equal("Spring", SeasonName(3, DateType.IR, Language.En));
            Assert.Equal("پاییز", SeasonName(9, DateType.IR, Language.Pr));
        }

        [Fact]
        public void DaysInMonthAndLeapYears()
        {
            // Persian months 1 to 6 have 31 days and months 7 to 11 have 30; month 12 has 30 in
            // 2583 and 29 in 2584.
            Assert.Equal(31, DaysInMounth(2583, 6, DateType.IR));
            Assert.Equal(30, DaysInMounth(2583, 7, DateType.IR));
            Assert.Equal(30, DaysInMounth(2583, 12, DateType.IR));
            Assert.Equal(29, DaysInMounth(2584, 12, DateType.IR));
            Assert.Equal(29, DaysInMounth(2024, 2, DateType.AD));
            Assert.Equal(28, DaysInMounth(2025, 2, DateType.AD));
            Assert.True(IsLeapYear(2024));
            Assert.False(IsLeapYear(2025));
        }

        [Fact]
        public void EventsOfPersianDays()
        {
            Assert.Contains("نوروز", Event(new DateTimeModel { Year = "2583", Month = "01", Day = "01" }, DateType.IR, Language.Pr));
            // The Tuesday before the year's end is Chaharshanbe Suri: 2025/03/18 is 2583/12/28
            Assert.Contains("چهارشنبه سوری", Event(new DateTimeModel { Year = "2583", Month = "12", Day = "28" }, DateType.IR, Language.Pr));
            // Asking for events with the Gregorian type gives an empty string.
            Assert.Equal("", Event(new DateTimeModel { Year = "2583", Month = "01", Day = "01" }, DateType.AD, Language.Pr));
            // In English, in every month of the year
            Assert.Equal("Yalda night", Event(new DateTimeModel { Year = "2583", Month = "09", Day = "30" }, DateType.IR, Language.En));
            Assert.Equal("Chaharshanbe Suri", Event(new DateTimeModel { Year = "2583", Month = "12", Day = "28" }, DateType.IR, Language.En));
        }
    }
}
