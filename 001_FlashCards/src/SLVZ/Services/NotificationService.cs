/*
 * Keeps a tab-separated log of notification events in Notification.slvz under the app data
 * directory, headed by a Date and Type line. AppendRecord writes one row per call and adds the
 * header only when it creates the file. After appending to a file that already existed, it calls
 * OptimizeRecordFile, which drops the oldest rows once the file is both large and long. GetRecords
 * reads the same file back and returns only the rows of the requested type.
 */
using FlashCards.SLVZ.Models;
using Microsoft.Maui.Storage;

namespace FlashCards.SLVZ.Services
{
    public class NotificationService
    {
        public void AppendRecord(NotificationLogModel model)
        {
            FileStream? file;
            // HasData records whether the file existed before this call. It decides both whether
            // the header is written and whether the trim step runs afterwards.
            bool HasData = false;
            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz")))
            {
                file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz"), FileMode.Append, FileAccess.Write);
                HasData = true;
            }
            else
            {
                file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz"), FileMode.Create, FileAccess.Write);
                HasData = false;
            }

            using (var writer = new StreamWriter(file))
            {
                if (!HasData)
                {
                    writer.WriteLine("Date\tType");
                }
                // Each row holds the date at minute precision and the type's string form,
                // separated by a tab. GetRecords splits on that tab and parses the two fields
                // back.
                writer.WriteLine(model.Date.ToString("yyyy/MM/dd HH:mm") + "\t" + NotificationLogModel.TypeAsString(model.NtifiType));
                writer.Close();
            }
            file.Close();
            // Trimming runs only after appending to a file that already existed, so a file created
            // by this call is never checked.
            if (HasData)
            {
                OptimizeRecordFile();
            }
        }

        private void OptimizeRecordFile()
        {
            if (File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz")))
            {
                FileInfo info = new FileInfo(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz"));
                // The byte-size check comes first, so the full line count is paid only for files
                // of at least 200000 bytes.
                if (info.Length >= 200000)
                {
                    int lineCount = 0;
                    using (var file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz"), FileMode.Open, FileAccess.Read))
                    {
                        using var reader = new StreamReader(file);
                        // The header line is read but not counted, so lineCount holds data rows
                        // only.
                        reader.ReadLine();
                        while (reader.Peek() != -1)
                        {
                            reader.ReadLine();
                            lineCount++;
                        }
                        reader.Close();
                    }
                    if (lineCount > 10000)
                    {
                        using var file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz"), FileMode.OpenOrCreate, FileAccess.ReadWrite);

                        using var sr = new StreamReader(file);
                        using var sw = new StreamWriter(file);
                        var header = sr.ReadLine();

                        List<string> lines = new List<string>();
                        //Remove outdated lines
                        for (int i = 0; i <= lineCount - 10000; i++)
                        {
                            // Each pass discards one of the oldest rows, and the loop runs
                            // lineCount - 10000 + 1 times, so 9999 data rows are kept. With 10500
                            // data rows, the 501 oldest are skipped.
                            sr.ReadLine();
                        }
                        while (sr.Peek() != -1)
                        {
                            lines.Add(sr.ReadLine());
                        }
                        // The file is emptied only after every kept row is in memory. The saved
                        // header and the kept rows are then written back in their original order.
                        file.SetLength(0);
                        sw.WriteLine(header);
                        foreach (var line in lines)
                        {
                            sw.WriteLine(line);
                        }
                        sw.Close();
                        sr.Close();
                        file.Close();
                    }
                }
            }
        }
        public List<NotificationLogModel> GetRecords(NotificationLogModel.Type type)
        {
            // A missing file returns this empty list.
            List<NotificationLogModel> Model = new List<NotificationLogModel>();
            if(File.Exists(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz")))
            {
                var file = new FileStream(Path.Combine(FileSystem.AppDataDirectory, "Notification.slvz"), FileMode.Open, FileAccess.Read);
                using (var sr = new StreamReader(file))
                {
                    sr.ReadLine();
                    while(sr.Peek() != -1)
                    {
                        // Each data row needs a date field and a type field separated by a tab,
                        // matching what AppendRecord writes.
                        var line = sr.ReadLine().Split('\t');

                        Model.Add(new NotificationLogModel()
                        {
                            Date = DateTime.Parse(line[0]),
                            NtifiType = NotificationLogModel.StringAsType(line[1])
                        });
                    }
                    sr.Close();
                }
                file.Close();
                // Rows of all types are parsed first, and those whose type differs from the
                // requested one are removed at the end.
                Model.RemoveAll(x => x.NtifiType != type);
                return Model;
            }
            return Model;
        }
    }
}
