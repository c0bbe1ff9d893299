/*
 * Collects per-word quiz answers and turns them into success percentages at most once a week.
 * AppendRecord adds one tab-separated row per answer to Record.slvz in app data. ProcessRecords
 * runs only when HasBeenAWeek allows it: it reads all rows, trims the file if it is too long,
 * computes a percentage per word and exercise type, and has SaveOutPutFile write the results to
 * WordsRecord.slvz in the cache directory. That file's header carries the date it was written,
 * which HasBeenAWeek reads on the next call. GetWordRecords and GetFinalRecords read the
 * percentages back, filtered by type and lesson.
 */
using FlashCards.SLVZ.Models;
using Microsoft.Maui.Storage;
using FlashCards.SLVZ.Models.RecordModel;
using static FlashCards.SLVZ.Models.RecordModel.RecordType;

namespace FlashCards.SLVZ.Services
{
    public class RecordService
    {
        public static void AppendRecord(InputModel model)
        {
            FileStream? file;
            // HasData is true when Record.slvz already exists, so the header row is written only
            // once, when the file is created.
            bool HasData = false;
            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Record.slvz")))
            {
                file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Record.slvz"), FileMode.Append, FileAccess.Write);
                HasData = true;
            }
            else
            {
                file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Record.slvz"), FileMode.Create, FileAccess.Write);
                HasData = false;
            }

            using (var writer = new StreamWriter(file))
            {
                if (!HasData)
                {
                    writer.WriteLine("Word\tLesson\tTranslate\tStatus\tRecordType");
                }
                // Columns are Word, Lesson, Translate, Status and the type's string form. Status
                // is written with bool.ToString, so it reads back as True or False, which
                // ProcessRecords compares after ToLower.
                writer.WriteLine($"{model.Word}\t{model.Lesson}\t{model.Translate}\t{model.Status}\t{RecordType.TypeAsString(model.WordType)}");
                writer.Close();
            }
            file.Close();
        }

        public static void ProcessRecords()
        {
            // Processing is skipped when no answers have been recorded yet or when the last output
            // is less than a week old.
            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Record.slvz")) && HasBeenAWeek())
            {
                List<InputModel> list = new List<InputModel>();
                var file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Record.slvz"), FileMode.Open, FileAccess.Read);

                //Get Data
                using (var reader = new StreamReader(file))
                {
                    reader.ReadLine();
                    while (reader.Peek() != -1)
                    {
                        // Each row is split on tabs and read by position. Status counts as true
                        // only when the field lowercases to "true".
                        var row = reader.ReadLine().Split('\t');

                        list.Add(new InputModel()
                        {
                            Word = row[0],
                            Lesson = int.Parse(row[1]),
                            Translate = row[2],
                            Status = row[3].ToLower() == "true",
                            WordType = RecordType.StringAsType(row[4])
                        }

                            );
                    }
                    reader.Close();
                }
                file.Close();
                // Trimming rewrites only the file. This run still processes every row already
                // loaded into list.
                if(list.Count() > 100000)
                {
                    OptimizeRecordFile(list.Count());
                }
                //Process
                List<OutputModel> output = new List<OutputModel>();
                while (list.Count() > 0)
                {
                    // Lesson and translation for the whole word are taken from its first remaining
                    // row, which is the earliest row for that word still in the list.
                    var word = list[0].Word; var lesson = list[0].Lesson; var trans = list[0].Translate;
                    // A type yields a percentage only when the word has at least five answers of
                    // that type, which also keeps the divisor at five or more.
                    if (list.FindAll(x => x.Word == word && x.WordType == RecordType.Type.Translation).Count() >= 5)
                    {
                        // Since Status is a bool, yes plus no equals the count just checked.
                        // Percent uses integer division, so 4 correct and 3 wrong give 400 / 7 =
                        // 57, truncated.
                        int yes = list.FindAll(x => x.Word == word && x.Status == true && x.WordType == RecordType.Type.Translation).Count();
                        int no = list.FindAll(x => x.Word == word && x.Status == false && x.WordType == RecordType.Type.Translation).Count();
                        output.Add(new OutputModel()
                        {
                            Word = word,
                            Lesson = lesson,
                            Translate = trans,
                            Percent = yes * 100 / (no + yes),
                            WordType = RecordType.Type.Translation
                        });
                        list.RemoveAll(x => x.Word == word && x.Status == true && x.WordType == RecordType.Type.Translation);
                    }

                    // The Dictation and MultiChoices blocks apply the same rule to their own
                    // types. Each block counts only rows of its own type, so one word can produce
                    // up to three output rows.
                    if (list.FindAll(x => x.Word == word && x.WordType == RecordType.Type.Dictation).Count() >= 5)
                    {
                        int yes = list.FindAll(x => x.Word == word && x.Status == true && x.WordType == RecordType.Type.Dictation).Count();
                        int no = list.FindAll(x => x.Word == word && x.Status == false && x.WordType == RecordType.Type.Dictation).Count();
                        output.Add(new OutputModel()
                        {
                            Word = word,
                            Lesson = lesson,
                            Translate = trans,
                            Percent = yes * 100 / (no + yes),
                            WordType = RecordType.Type.Dictation
                        });
                        list.RemoveAll(x => x.Word == word && x.Status == true && x.WordType == RecordType.Type.Dictation);
                    }

                    if (list.FindAll(x => x.Word == word && x.WordType == RecordType.Type.MultiChoices).Count() >= 5)
                    {
                        int yes = list.FindAll(x => x.Word == word && x.Status == true && x.WordType == RecordType.Type.MultiChoices).Count();
                        int no = list.FindAll(x => x.Word == word && x.Status == false && x.WordType == RecordType.Type.MultiChoices).Count();
                        output.Add(new OutputModel()
                        {
                            Word = word,
                            Lesson = lesson,
                            Translate = trans,
                            Percent = yes * 100 / (no + yes),
                            WordType = RecordType.Type.MultiChoices
                        });
                        list.RemoveAll(x => x.Word == word && x.Status == true && x.WordType == RecordType.Type.MultiChoices);
                    }

                    // Every remaining row of the word is removed here, so each pass shrinks the
                    // list and the loop ends once all words are handled. Words with fewer than
                    // five answers of every type produce no output.
                    list.RemoveAll(x => x.Word == word);
                }

                //Save output file
                SaveOutPutFile(output);
            }
        }
        private static void SaveOutPutFile(List<OutputModel> Model)
        {
            FileStream? file;
            // An existing output file is truncated to zero length before writing, so the new
            // percentages replace the old ones entirely.
            if (File.Exists(Path.Combine(FileSystem.CacheDirectory, "WordsRecord.slvz")))
            {
                file = new FileStream(Path.Combine(FileSystem.CacheDirectory, "WordsRecord.slvz"), FileMode.OpenOrCreate, FileAccess.ReadWrite);
                file.SetLength(0);
            }
            else
            {
                file = new FileStream(Path.Combine(FileSystem.CacheDirectory, "WordsRecord.slvz"), FileMode.Create, FileAccess.Write);
            }
            using (var writer = new StreamWriter(file))
            {
                // The last header column is today's date. HasBeenAWeek parses it to decide when
                // ProcessRecords may run again.
                writer.WriteLine("Word\tLesson\tTranslate\tPercent\tType\t" + DateTime.Now.ToString("yyyy/MM/dd"));
                foreach (var row in Model)
                {
                    writer.WriteLine($"{row.Word}\t{row.Lesson}\t{row.Translate}\t{row.Percent}\t{RecordType.TypeAsString(row.WordType)}");
                }
                writer.Close();
            }
            file.Close();
        }
        /// <summary>
        /// Keeps the newest rows of Record.slvz. LinesCount is the number of data rows, and the
        /// loop skips LinesCount - 90000 + 1 of the oldest, so 100500 rows leave 89999.
        /// </summary>
        private static void OptimizeRecordFile(int LinesCount)
        {
            var file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Record.slvz"), FileMode.Open, FileAccess.Read);

            string header = "";
            List<string> output = new List<string>();
            using (var reader = new StreamReader(file))
            {
                // The header is held in memory so it can be written back first after the file is
                // emptied.
                header = reader.ReadLine();

                //Go to offset line
                for(int i = 0; i <= LinesCount - 90000; i++)
                {
                    reader.ReadLine();
                }
                while(reader.Peek() != -1)
                {
                    output.Add(reader.ReadLine());
                }

                reader.Close();
            }
            file.Close();

            // The file is reopened for writing only after the reader has finished. SetLength(0)
            // then clears it before the header and the kept rows are written back in order.
            file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Record.slvz"), FileMode.Open, FileAccess.ReadWrite);

            //Delete All File
            file.SetLength(0);

            using (var writer = new StreamWriter(file))
            {
                writer.WriteLine(header);
                foreach(var line in output)
                {
                    writer.WriteLine(line);
                }
                writer.Close();
            }
            file.Close();
        }
        /// <summary>
        /// Returns true when there is no output file yet, so the first ProcessRecords call runs.
        /// Otherwise it compares now with the date in the header's last column and needs at least
        /// seven whole days, measured by TimeSpan.Days.
        /// </summary>
        public static bool HasBeenAWeek()
        {
            if(File.Exists(Path.Combine(FileSystem.CacheDirectory, "WordsRecord.slvz")))
            {
                using var file = new FileStream(Path.Combine(FileSystem.CacheDirectory, "WordsRecord.slvz"), FileMode.Open, FileAccess.Read);
                using (var reader = new StreamReader(file))
                {
                    var HeaderRow = reader.ReadLine().Split('\t');
                    reader.Close();
                    file.Close();

                    // A header date parsed as midnight of day D gives Days = 6 at any time on day
                    // D + 6 and Days = 7 from day D + 7, so the earliest rerun is day D + 7.
                    if((DateTime.Now - DateTime.Parse(HeaderRow[HeaderRow.Length-1])).Days >= 7)
                    {
                        return true;
                    }
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// A lesson of 0 (the default) or any value below 1 keeps every lesson. Any higher value
        /// returns only rows of that lesson.
        /// </summary>
        public static List<OutputModel> GetWordRecords(RecordType.Type type ,int lesson = 0)
        {
            List<OutputModel> Model = new List<OutputModel>();
            if (File.Exists(Path.Combine(FileSystem.CacheDirectory,"WordsRecord.slvz")))
            {
                var file = new FileStream(Path.Combine(FileSystem.CacheDirectory, "WordsRecord.slvz"), FileMode.Open, FileAccess.Read);
                var sr = new StreamReader(file);

                sr.ReadLine();
                while (sr.Peek() != -1)
                {
                    // Rows are read by position in the layout SaveOutPutFile writes, with Percent
                    // parsed as a float.
                    var row = sr.ReadLine().Split('\t');
                    Model.Add(new OutputModel()
                    {
                        Word = row[0],
                        Lesson = int.Parse(row[1]),
                        Translate = row[2],
                        Percent = float.Parse(row[3]),
                        WordType = RecordType.StringAsType(row[4])
                    });
                }

                sr.Close();
                file.Close();
                if(lesson > 0)
                {
                    Model.RemoveAll(x => x.Lesson != lesson);
                }
                // Type filtering follows the optional lesson filter. A missing output file returns
                // an empty list.
                Model.RemoveAll(x => x.WordType != type);
                return Model;
            }
            return Model;
        }

        public static List<OutputModel> GetFinalRecords(int Lesson)
        {
            // Each call reopens and parses the whole output file. The combined result lists
            // Translation rows first, then Dictation, then MultiChoices.
            var records = GetWordRecords(RecordType.Type.Translation, Lesson);
            records.AddRange(GetWordRecords(RecordType.Type.Dictation, Lesson));
            records.AddRange(GetWordRecords(RecordType.Type.MultiChoices, Lesson));
            return records;
        }
    }
}
