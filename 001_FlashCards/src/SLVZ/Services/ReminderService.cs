/*
 * Stores words due for reminders in Reminder.slvz under app data, one tab-separated row per word
 * with a date and a counter. AppendRecord replaces all rows of one lesson with a new batch: it
 * reads every row through GetAllData and rewrites the whole file. GetDataToRemind splits the
 * stored rows by whether their Snap reaches six hours. It rewrites the file with only the rows
 * below that mark and returns the others, so each due row is handed out once and then dropped from
 * the file.
 */
using FlashCards.SLVZ.Models;
using Microsoft.Maui.Storage;
using System.IO;
using FlashCards.SLVZ.Models.ReminderModel;

namespace FlashCards.SLVZ.Services
{
    public class ReminderService
    {
        public static void AppendRecord(List<Model> model)
        {
            FileStream? file;
            // Existing rows must be read before the next line opens the file with FileMode.Create,
            // which truncates it. In the other order, every earlier row would be lost.
            var getData = GetAllData();
            file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Reminder.slvz"), FileMode.Create, FileAccess.Write);
            if (getData.Count() > 0)
            {
                // The first new row's lesson stands for the whole batch, so all old rows of that
                // lesson are dropped before the batch is added. This requires model to hold at
                // least one row whenever the file has data.
                getData.RemoveAll(x => x.Lesson == model[0].Lesson);
            }

            for (int i = 0; i < model.Count(); i++)
            {
                getData.Add(model[i]);
            }

            using (var writer = new StreamWriter(file))
            {
                // The file is always rewritten whole: the header, then the surviving old rows in
                // their old order, then the new rows.
                writer.WriteLine("Word\tLesson\tTranslate\tDate\tCounter");
                foreach (var row in getData)
                {
                    writer.WriteLine($"{row.Word}\t{row.Lesson}\t{row.Translate}\t{row.Date.ToString("yyyy/MM/dd HH:mm")}\t{row.Counter}");
                }
                writer.Close();
            }
            file.Close();
        }
        //Get All Rows
        private static List<Model> GetAllData()
        {
            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Reminder.slvz")))
            {
                List<Model> r = new List<Model>();
                var file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Reminder.slvz"), FileMode.Open, FileAccess.Read);

                using (var reader = new StreamReader(file))
                {
                    reader.ReadLine();
                    while (reader.Peek() != -1)
                    {
                        // The row layout matches what AppendRecord and GetDataToRemind write:
                        // Word, Lesson, Translate, Date at minute precision, Counter.
                        var row = reader.ReadLine().Split('\t');
                        r.Add(new Model()
                        {
                            Word = row[0],
                            Lesson = int.Parse(row[1]),
                            Translate = row[2],
                            Date = DateTime.Parse(row[3]),
                            Counter = int.Parse(row[4])
                        });
                    }
                    reader.Close();
                }
                file.Close();

                return r;
            }
            // A missing file gives an empty list, which lets AppendRecord work on its first call.
            return new List<Model>();
        }


        public static List<Model> GetDataToRemind()
        {
            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Reminder.slvz")))
            {
                List<Model> r = new List<Model>();
                var file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Reminder.slvz"), FileMode.Open, FileAccess.Read);

                using (var reader = new StreamReader(file))
                {
                    reader.ReadLine();
                    while (reader.Peek() != -1)
                    {
                        var row = reader.ReadLine().Split('\t');
                        r.Add(new Model()
                        {
                            Word = row[0],
                            Lesson = int.Parse(row[1]),
                            Translate = row[2],
                            Date = DateTime.Parse(row[3]),
                            Counter = int.Parse(row[4])
                        });
                    }
                    reader.Close();
                }
                file.Close();

                if (r.Count() > 0)
                {
                    // The file is rewritten only when at least one row is due. Otherwise it is
                    // left untouched and an empty list is returned.
                    if (r.Find(x => x.Snap.TotalHours >= 6) != null)
                    {
                        file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Reminder.slvz"), FileMode.OpenOrCreate, FileAccess.ReadWrite);
                        // Truncation happens only after every row has been read into r, so all
                        // kept rows can be written back from memory.
                        file.SetLength(0);

                        using (var writer = new StreamWriter(file))
                        {
                            //keep rows that have not reached 6 h
                            writer.WriteLine("Word\tLesson\tTranslate\tDate\tCounter");
                            foreach (var row in r.FindAll(x => x.Snap.TotalHours < 6))
                            {
                                writer.WriteLine($"{row.Word}\t{row.Lesson}\t{row.Translate}\t{row.Date.ToString("yyyy/MM/dd HH:mm")}\t{row.Counter}");
                            }
                            writer.Close();
                        }
                        file.Close();
                        //return rows that are due for a reminder
                        return r.FindAll(x => x.Snap.TotalHours >= 6);
                    }
                    return new List<Model>();
                }
                return new List<Model>();
            }
            return new List<Model>();
        }
    }
}
