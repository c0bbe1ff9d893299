/*
 * Logs each visit as a tab-separated line in Weekly.slvz in app data, then reads the log back to
 * find the visit before the newest and to write a summary of the last seven days to
 * WeeklyRecord.slvz in the cache folder. Dates use one fixed invariant format, so writing and
 * parsing agree under any device culture.
 */
using FlashCards.SLVZ.Models.WeeklyModel;
using Microsoft.Maui.Storage;
using System.Globalization;

namespace FlashCards.SLVZ.Services
{
    public static class WeeklyService
    {
        private const string DateFormat = "yyyy/MM/dd HH:mm";

        public static void AppendRecord(InputModel model)
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, "Weekly.slvz");
            // The header is written once, on first use, and GetRecords skips it.
            if (!File.Exists(path))
            {
                File.WriteAllText(path, "Date\tDayName\tDayType\n");
            }
            File.AppendAllText(path, $"{model.Date.ToString(DateFormat, CultureInfo.InvariantCulture)}\t{model.DayName}\t{DayVisitType.TypeAsString(model.DayType)}\n");
        }

        private static List<InputModel> GetRecords()
        {
            var path = Path.Combine(FileSystem.AppDataDirectory, "Weekly.slvz");
            if (!File.Exists(path))
            {
                return new List<InputModel>();
            }
            // Blank lines are dropped; a line with fewer than three tab fields throws
            // IndexOutOfRangeException.
            return File.ReadAllLines(path).Skip(1).Where(x => x.Length > 0).Select(x => x.Split('\t')).Select(row => new InputModel()
            {
                Date = DateTime.ParseExact(row[0], DateFormat, CultureInfo.InvariantCulture),
                DayName = row[1],
                DayType = DayVisitType.StringAsType(row[2])
            }).ToList();
        }

        /// <summary>
        /// The visit logged before the newest one, or null with fewer than two visits
        /// </summary>
        public static InputModel LastSeen()
        {
            var records = GetRecords();
            // Records keep file order, not date order, so this is the second-to-last line
            // appended.
            return records.Count < 2 ? null : records[records.Count - 2];
        }

        /// <summary>
        /// Sums up the last seven days, one row a day with a visit
        /// </summary>
        public static void ProcessRecords()
        {
            // Keeps records dated after today minus seven days, that is today and the six days
            // before, grouped per calendar day in date order.
            var days = GetRecords().Where(x => x.Date.Date > DateTime.Today.AddDays(-7)).GroupBy(x => x.Date.Date).OrderBy(x => x.Key).ToList();
            int lessonDays = days.Count(day => day.Any(x => x.DayType == DayVisitType.Type.DoALesson));

            // Passing false overwrites the summary on every run.
            using var writer = new StreamWriter(Path.Combine(FileSystem.CacheDirectory, "WeeklyRecord.slvz"), false);
            writer.WriteLine("Date\tDayName\tDayType\tPercent\tTotalPercent");
            foreach (var day in days)
            {
                int lessons = day.Count(x => x.DayType == DayVisitType.Type.DoALesson);
                // Integer division: a day with 3 visits, 1 of them a lesson, gets Percent 100 / 3
                // = 33, and 3 lesson days gives TotalPercent 300 / 7 = 42, the same on every row.
                var row = new OutputModel()
                {
                    Date = day.Key,
                    DayName = day.Key.DayOfWeek.ToString(),
                    DayType = lessons > 0 ? DayVisitType.Type.DoALesson : DayVisitType.Type.JustSeen,
                    Percent = lessons * 100 / day.Count(),
                    TotalPercent = lessonDays * 100 / 7
                };
                writer.WriteLine($"{row.Date.ToString(DateFormat, CultureInfo.InvariantCulture)}\t{row.DayName}\t{DayVisitType.TypeAsString(row.DayType)}\t{row.Percent}\t{row.TotalPercent}");
            }
        }
    }
}
