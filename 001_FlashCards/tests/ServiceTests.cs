/*
 * Runs the app's services on a device against their real files in the app data and cache
 * directories, and checks what each one stores, reads back and hands on. The areas covered are a
 * lesson's rolling grade history, answer records that become word percentages after processing,
 * the reminder queue, weekly visit rows, the word lists, and the job started when the main
 * activity pauses. Several checks depend on call order, such as ProcessRecords before
 * GetFinalRecords, or on editing a saved file to move its date back. Output the app prints is read
 * through Printed and WaitForPrinted.
 */
using Android.App;
using FlashCards.SLVZ.Models;
using FlashCards.SLVZ.Services;
using Microsoft.Maui.Storage;

namespace FlashCards.Tests
{
    public class ServiceTests : OnDevice
    {
        /// <summary>
        /// Builds a grade with `correct` correct answers and as many correct words, Word0 to
        /// Word{correct-1}, plus the one wrong word "Angry" and fixed dates, so each saved grade
        /// can be told apart by its count.
        /// </summary>
        private static GradeItem Grade(int correct) => new GradeItem()
        {
            TotalWords = 20,
            CurrectAnswars = correct,
            WrongAnswars = 1,
            ForgotAnswars = 0,
            CurrectWords = Enumerable.Range(0, correct).Select(i => $"Word{i}").ToList(),
            WrongWords = ["Angry"],
            PersianDate = "سه شنبه 1403/01/01 10:00",
            EnglishDate = "Tuesday 2024/03/20 10:00"
        };

        [Fact]
        public void LessonFileKeepsTheLastSevenGradesEncrypted()
        {
            // A lesson saved without a grade is expected to read back with seven empty grades
            // (TotalWords 0) and today's date, written as the day name and then yyyy/MM/dd.
            LessonService.SetData(new LessonListItem() { LessonNumber = 3 });
            var lesson = LessonService.GetData(3);
            Assert.Equal(7, lesson.Grade.Count);
            Assert.All(lesson.Grade, x => Assert.Equal(0, x.TotalWords));
            Assert.Matches(@"^\S+ \d{4}/\d{2}/\d{2}$", lesson.EnglishDate);
            Assert.StartsWith(DateTime.Now.DayOfWeek.ToString(), lesson.EnglishDate);

            // Eight grades are saved, each through a fresh GetData followed by SetData with the
            // flag set, so every save adds to what is already on disk.
            for (int i = 1; i <= 8; i++)
            {
                LessonService.SetData(LessonService.GetData(3), true, Grade(i));
            }

            lesson = LessonService.GetData(3);
            // Grade 1 was the oldest and is dropped, and 2 to 8 stay oldest first, so index 6
            // holds the last one saved, with its 8 words.
            Assert.Equal([2, 3, 4, 5, 6, 7, 8], lesson.Grade.Select(x => x.CurrectAnswars));
            var last = lesson.Grade[6];
            Assert.Equal(["Angry"], last.WrongWords);
            Assert.Equal(8, last.CurrectWords.Count);
            Assert.Equal("Tuesday 2024/03/20 10:00", last.EnglishDate);
            Assert.Equal("سه شنبه 1403/01/01 10:00", last.PersianDate);

            // Neither the wrong word nor the date may appear in the file text, so the grades are
            // not kept there in plain form.
            var file = File.ReadAllText(Path.Combine(FileSystem.AppDataDirectory, "En-Lesson3.slvz"));
            Assert.DoesNotContain("Angry", file);
            Assert.DoesNotContain("2024/03/20", file);
        }

        [Fact]
        public void AnswersBecomeWordPercentagesOnceAWeek()
        {
            // Appends one translation answer for a word in a lesson, marked right or wrong by
            // status.
            void Answer(string word, int lesson, bool status) => RecordService.AppendRecord(new RecordModel.InputModel()
            {
                Word = word, Lesson = lesson, Translate = "t", Status = status, WordType = RecordModel.RecordType.Type.Translation
            });
            // Afraid gets 4 right out of 5, which gives 80 percent; Bottom gets 0 out of 5, which
            // gives 0; Agree gets a single answer and is expected to get no percentage at all.
            foreach (var status in new[] { true, true, false, true, true })
                Answer("Afraid", 1, status);
            Answer("Agree", 1, true);
            for (int i = 0; i < 5; i++)
                Answer("Bottom", 2, false);

            // Before ProcessRecords no final records exist; afterwards, lesson 0 returns the words
            // of both lessons while lesson 2 returns only Bottom.
            Assert.Empty(RecordService.GetFinalRecords(0));
            RecordService.ProcessRecords();

            var lessonOne = RecordService.GetWordRecords(RecordModel.RecordType.Type.Translation, 1);
            Assert.Equal(80, Assert.Single(lessonOne, x => x.Word == "Afraid").Percent);
            Assert.DoesNotContain(lessonOne, x => x.Word == "Agree");
            Assert.Equal(["Afraid", "Bottom"], RecordService.GetFinalRecords(0).Select(x => x.Word).OrderBy(x => x));
            Assert.Equal(0, Assert.Single(RecordService.GetFinalRecords(2)).Percent);
            // The dictation list is empty because every answer was recorded as a translation.
            Assert.Empty(RecordService.GetWordRecords(RecordModel.RecordType.Type.Dictation, 1));

            // Within a week the processed records stay as they are
            for (int i = 0; i < 5; i++)
                Answer("Bottom", 2, true);
            // Processing again on the same day leaves Bottom at 0 despite five new right answers.
            RecordService.ProcessRecords();
            Assert.Equal(0, Assert.Single(RecordService.GetFinalRecords(2)).Percent);

            var path = Path.Combine(FileSystem.CacheDirectory, "WordsRecord.slvz");
            var lines = File.ReadAllLines(path);
            // Moving the date on the file's first line back seven days makes the next
            // ProcessRecords count again: Bottom now has 5 right out of 10, which gives 50.
            lines[0] = lines[0].Replace(DateTime.Now.ToString("yyyy/MM/dd"), DateTime.Now.AddDays(-7).ToString("yyyy/MM/dd"));
            File.WriteAllLines(path, lines);
            RecordService.ProcessRecords();
            Assert.Equal(50, Assert.Single(RecordService.GetFinalRecords(2)).Percent);
        }

        [Fact]
        public void RemindersHandBackTheDueWordsAndKeepTheRest()
        {
            // Three lesson 1 words aged 7, 1 and 25 hours are added, and then one lesson 2 word
            // aged 8 hours.
            ReminderService.AppendRecord([
                new ReminderModel.Model() { Word = "Afraid", Translate = "ترسیده", Lesson = 1, Date = DateTime.Now.AddHours(-7) },
                new ReminderModel.Model() { Word = "Agree", Translate = "موافقت کردن", Lesson = 1, Date = DateTime.Now.AddHours(-1) },
                new ReminderModel.Model() { Word = "Angel", Translate = "فرشته", Lesson = 1, Date = DateTime.Now.AddHours(-25) }]);
            ReminderService.AppendRecord([new ReminderModel.Model() { Word = "Bottom", Translate = "ته", Lesson = 2, Date = DateTime.Now.AddHours(-8) }]);

            // Agree, at 1 hour old, is not yet due, and the other three are; a second call returns
            // nothing because the handed-back words are gone.
            Assert.Equal(["Afraid", "Angel", "Bottom"], ReminderService.GetDataToRemind().Select(x => x.Word).OrderBy(x => x));
            Assert.Empty(ReminderService.GetDataToRemind());

            // A new test of a lesson replaces that lesson's words
            ReminderService.AppendRecord([new ReminderModel.Model() { Word = "Angry", Translate = "عصبانی", Lesson = 1, Date = DateTime.Now.AddHours(-6) }]);
            // Only Angry, 6 hours old, comes back, since adding it for lesson 1 removed the still
            // pending Agree.
            Assert.Equal("Angry", Assert.Single(ReminderService.GetDataToRemind()).Word);
        }

        [Fact]
        public void WeeklyVisitsGiveLastSeenAndTheWeeksRows()
        {
            // Appends one visit, taking the day name from the date itself.
            void Visit(DateTime date, WeeklyModel.DayVisitType.Type type) =>
                WeeklyService.AppendRecord(new WeeklyModel.InputModel() { Date = date, DayName = date.DayOfWeek.ToString(), DayType = type });

            var twoDaysAgo = DateTime.Today.AddDays(-2).AddHours(9);
            // With only a nine-day-old visit on record, LastSeen gives null.
            Visit(DateTime.Today.AddDays(-9), WeeklyModel.DayVisitType.Type.DoALesson);
            Assert.Null(WeeklyService.LastSeen());
            Visit(twoDaysAgo, WeeklyModel.DayVisitType.Type.JustSeen);
            Visit(twoDaysAgo.AddHours(1), WeeklyModel.DayVisitType.Type.DoALesson);
            Visit(DateTime.Today.AddDays(-1), WeeklyModel.DayVisitType.Type.JustSeen);
            Visit(DateTime.Now, WeeklyModel.DayVisitType.Type.JustSeen);

            var last = WeeklyService.LastSeen();
            // LastSeen returns yesterday's visit and skips the one made just now.
            Assert.Equal(DateTime.Today.AddDays(-1), last.Date);
            Assert.Equal(WeeklyModel.DayVisitType.Type.JustSeen, last.DayType);

            WeeklyService.ProcessRecords();
            // After processing, the file holds a header line and then three tab-separated rows;
            // the nine-day-old visit is no longer among them.
            var rows = File.ReadAllLines(Path.Combine(FileSystem.CacheDirectory, "WeeklyRecord.slvz")).Skip(1).Select(x => x.Split('\t')).ToList();
            Assert.Equal(3, rows.Count);
            // The two visits two days ago merge into one row at midnight that shows DoALesson, and
            // the numeric columns are compared as text.
            Assert.Equal([twoDaysAgo.ToString("yyyy/MM/dd 00:00"), twoDaysAgo.DayOfWeek.ToString(), "DoALesson", "50", "14"], rows[0]);
            Assert.Equal(["JustSeen", "0", "14"], rows[1][2..]);
        }

        [Fact]
        public void EveryCardTeachesItsOwnWord()
        {
            // Lessons 1 to 25 are joined, and their cards must have 500 distinct explanations and
            // 500 distinct examples.
            var words = Enumerable.Range(1, 25).SelectMany(GetWords.GetList).ToList();
            Assert.Equal(500, words.DistinctBy(x => x.Explain).Count());
            Assert.Equal(500, words.DistinctBy(x => x.Example).Count());
            Assert.Contains(GetWords.GetList(16), x => x.MainWord == "Theater");
        }

        [Fact]
        public void BackgroundJobRemindsAnAbsentUserWhileTheActivityIsPaused()
        {
            var system = new Instrumentation();
            var activity = new MainActivity();
            // Creating the activity must print both notification channels.
            system.CallActivityOnCreate(activity, null);
            Assert.Contains("channel: FlashCardChannel", Printed);
            Assert.Contains("channel: Reminder", Printed);

            // Lessons done 5 and 4 days ago, together with a reminder aged 7 hours, set up both a
            // due word and an absent user.
            foreach (var days in new[] { -5, -4 })
                WeeklyService.AppendRecord(new WeeklyModel.InputModel() { Date = DateTime.Now.AddDays(days), DayName = "", DayType = WeeklyModel.DayVisitType.Type.DoALesson });
            ReminderService.AppendRecord([new ReminderModel.Model() { Word = "Afraid", Translate = "ترسیده", Lesson = 1, Date = DateTime.Now.AddHours(-7) }]);

            // Pausing is expected to start the job, which prints the due word and then a finished
            // line.
            system.CallActivityOnPause(activity);
            WaitForPrinted("[Reminder] This word need to be reminded: \n📌\tAfraid = ترسیده");
            // The work is done when OnStartJob returns: the job holds no wake lock
            WaitForPrinted("job: FlashCards.SLVZ.Services.AIJob finished");
            // The same run greets the absent user once and logs exactly one Missing notification.
            Assert.Contains("[FlashCardChannel] Hello my gorgeous friend: It has been a while", Printed);
            Assert.Equal(NotificationLogModel.Type.Missing, Assert.Single(new NotificationService().GetRecords(NotificationLogModel.Type.Missing)).NtifiType);

            // Within five days the job does not say it again
            system.CallActivityOnResume(activity);
            // Resuming cancels the jobs; a second pause with a new due word prints that word
            // again.
            Assert.Contains("job: all jobs cancelled", Printed);
            ReminderService.AppendRecord([new ReminderModel.Model() { Word = "Agree", Translate = "موافقت کردن", Lesson = 1, Date = DateTime.Now.AddHours(-7) }]);
            system.CallActivityOnPause(activity);
            WaitForPrinted("Agree = موافقت کردن");
            system.CallActivityOnResume(activity);
            Assert.Single(new NotificationService().GetRecords(NotificationLogModel.Type.Missing));
            // The count of greetings is the number of Split pieces minus one, so one greeting
            // leaves two pieces and a result of 1.
            Assert.Equal(1, Printed.Split("Hello my gorgeous friend").Length - 1);
        }
    }
}
