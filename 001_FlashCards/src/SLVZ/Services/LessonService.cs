/*
 * Stores each lesson's grade history in its own binary file in the app data directory, one file
 * per lesson number. SetData writes a fixed layout (a marker string, two date strings, then grade
 * records padded to seven), and GetData reads the same layout back in the same order, so any
 * change to one must be mirrored in the other. Every value except the marker goes through the
 * shared Engine with the application key and is stored as a separate length-prefixed string. A
 * grade record holds only its total when that total is zero; otherwise its three counts also
 * decide how many word strings follow.
 */
using FlashCards.SLVZ.Models;
using NorraBex;
using SlvzEncryption;
using System;
using System.IO;
using System.Linq;

namespace FlashCards.SLVZ.Services
{
    public class LessonService
    {
        /// <summary>
        /// A single static Engine shared by both methods; every encrypted field in the file is
        /// encrypted or decrypted through it with ApplicationSetting.ApplicationKey.
        /// </summary>
        public static Engine cryption = new Engine();
        /// <summary>
        /// Builds a LessonListItem for the given lesson number; when no file exists for it, only
        /// LessonNumber is set and nothing is read.
        /// </summary>
        public static LessonListItem GetData(int number)
        {
            LessonListItem lessonListItem = new LessonListItem();
            lessonListItem.LessonNumber = number;
            var path = Path.Combine(Microsoft.Maui.Storage.FileSystem.AppDataDirectory, $"En-Lesson{number}.slvz");

            if (File.Exists(path))
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // The marker is read only to move the stream past it; its value is not
                        // compared.
                        String SLVZ = br.ReadString();
                        lessonListItem.PersianDate = cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey);
                        lessonListItem.EnglishDate = cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey);

                        // Exactly seven grade records are read, matching the padding SetData
                        // writes; a file holding fewer records runs out of data and ReadString
                        // throws.
                        for (int i = 0; i < 7; i++)
                        {
                            GradeItem gradeItem = new GradeItem();
                            gradeItem.TotalWords = int.Parse(cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey));
                            // A zero total marks a placeholder record with nothing else stored, so
                            // reading stops there, but the empty GradeItem is still added to keep
                            // all seven slots.
                            if (gradeItem.TotalWords > 0)
                            {
                                gradeItem.CurrectAnswars = int.Parse(cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey));
                                gradeItem.WrongAnswars = int.Parse(cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey));
                                gradeItem.ForgotAnswars = int.Parse(cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey));
                                gradeItem.SetGradeTypeByString = cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey);
                                gradeItem.PersianDate = cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey);
                                gradeItem.EnglishDate = cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey);
                                // The three counts just read decide how many word strings follow
                                // in each list, so each stored count must equal its list's length
                                // or every later field is read from the wrong position.
                                for (int j = 0; j < gradeItem.CurrectAnswars; j++)
                                {
                                    gradeItem.CurrectWords.Add(cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey));
                                }
                                for (int j = 0; j < gradeItem.WrongAnswars; j++)
                                {
                                    gradeItem.WrongWords.Add(cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey));
                                }
                                for (int j = 0; j < gradeItem.ForgotAnswars; j++)
                                {
                                    gradeItem.ForgottenWords.Add(cryption.CipherTextToPlainText(br.ReadString(), ApplicationSetting.ApplicationKey));
                                }
                            }
                            lessonListItem.Grade.Add(gradeItem);
                        }
                        br.Close();
                        fs.Close();
                    }
                }
            }
            return lessonListItem;
        }

        /// <summary>
        /// Rewrites the whole file for Item.LessonNumber; when IsNewGrade is true, grade is added
        /// to Item.Grade before writing, which changes the caller's list.
        /// </summary>
        public static void SetData(LessonListItem Item, bool IsNewGrade = false, GradeItem grade = null)
        {
            if (File.Exists(Path.Combine(Microsoft.Maui.Storage.FileSystem.AppDataDirectory, $"En-Lesson{Item.LessonNumber}.slvz")))
            {
                File.Delete(Path.Combine(Microsoft.Maui.Storage.FileSystem.AppDataDirectory, $"En-Lesson{Item.LessonNumber}.slvz"));
            }

            using (FileStream fs = new FileStream(Path.Combine(Microsoft.Maui.Storage.FileSystem.AppDataDirectory, $"En-Lesson{Item.LessonNumber}.slvz"), FileMode.Create, FileAccess.Write))
            {
                using (BinaryWriter bw = new BinaryWriter(fs))
                {
                    bw.Write("SLVZ");
                    var date = FentefenDate.GetDateNow(FentefenDate.DateType.IR, FentefenDate.Language.Pr);
                    // The Persian-calendar year is reduced by 1180 before it is stored, so a year
                    // of 1403 is written as 223, in the form "DayName Year/Month/Day".
                    bw.Write(cryption.PlainTextToCipherText($"{date.DayName} {int.Parse(date.Year) - 1180}/{date.Month}/{date.Day}", ApplicationSetting.ApplicationKey));
                    date = FentefenDate.GetDateNow(FentefenDate.DateType.AD, FentefenDate.Language.En);
                    bw.Write(cryption.PlainTextToCipherText($"{date.DayName} {date.Year}/{date.Month}/{date.Day}", ApplicationSetting.ApplicationKey));
                    // For a non-empty list, such as the seven slots GetData loads, the entry at
                    // index 0 is dropped before the new grade is appended, which keeps the length
                    // and the oldest-first order; when IsNewGrade is false the list is written
                    // unchanged.
                    if (Item.Grade.Count() > 0)
                    {
                        if (IsNewGrade)
                        {
                            Item.Grade.RemoveAt(0);
                            Item.Grade.Add(grade);
                        }
                    }
                    else
                    {
                        if(IsNewGrade)
                        {
                            Item.Grade.Add(grade);
                        }
                    }
                    // Placeholder "0" records are written first so the file holds seven records
                    // when the list has fewer; one grade gives six zeros, then the real record.
                    // With seven or more, no padding is written.
                    for (int i = 0; i < 7 - Item.Grade.Count(); i++)
                    {
                        bw.Write(cryption.PlainTextToCipherText("0", ApplicationSetting.ApplicationKey));
                    }
                    foreach (var gradeItem in Item.Grade)
                    {
                        // A zero-total record is written as the total alone, matching GetData's
                        // early stop.
                        if (gradeItem.TotalWords == 0)
                        {
                            bw.Write(cryption.PlainTextToCipherText("0", ApplicationSetting.ApplicationKey));
                        }
                        else
                        {
                            bw.Write(cryption.PlainTextToCipherText($"{gradeItem.TotalWords}", ApplicationSetting.ApplicationKey));
                            bw.Write(cryption.PlainTextToCipherText($"{gradeItem.CurrectAnswars}", ApplicationSetting.ApplicationKey));
                            bw.Write(cryption.PlainTextToCipherText($"{gradeItem.WrongAnswars}", ApplicationSetting.ApplicationKey));
                            bw.Write(cryption.PlainTextToCipherText($"{gradeItem.ForgotAnswars}", ApplicationSetting.ApplicationKey));
                            bw.Write(cryption.PlainTextToCipherText(gradeItem.GetGradeTypeAsString, ApplicationSetting.ApplicationKey));
                            bw.Write(cryption.PlainTextToCipherText(gradeItem.PersianDate, ApplicationSetting.ApplicationKey));
                            bw.Write(cryption.PlainTextToCipherText(gradeItem.EnglishDate, ApplicationSetting.ApplicationKey));
                            // Words follow in the order GetData reads them: correct, then wrong,
                            // then forgotten.
                            foreach (var word in gradeItem.CurrectWords)
                            {
                                bw.Write(cryption.PlainTextToCipherText(word, ApplicationSetting.ApplicationKey));
                            }
                            foreach (var word in gradeItem.WrongWords)
                            {
                                bw.Write(cryption.PlainTextToCipherText(word, ApplicationSetting.ApplicationKey));
                            }
                            foreach (var word in gradeItem.ForgottenWords)
                            {
                                bw.Write(cryption.PlainTextToCipherText(word, ApplicationSetting.ApplicationKey));
                            }
                        }
                    }
                    bw.Close();
                    fs.Close();
                }
            }
        }
    }
}
