/*
 * Holds the state of one lesson's flash-card session: the word list and position, the shown card,
 * visibility and reading flags, and per-word percentages from stored records. The constructor
 * starts a background thread that fetches final records for LessonNumber, keeps only Translation
 * ones and assigns them to Models. Percent reads that list. Language-dependent text re-reads
 * Router.AppSetting on each get, and IsFirstTime checks the file system each time it is read.
 */
using FlashCards.SLVZ.Models.RecordModel;
using static FlashCards.SLVZ.Z.RouteLayout;
using System.Threading;

namespace FlashCards.SLVZ.Models
{
    public class WordsPage
    {
        public bool IsSpeakerBusy = false;
        public int LessonNumber { get; set; }
        public List<Word> words { get; set; } = [];
        public bool NextWord { get; set; } = false;
        /// <summary>
        /// -1 means no word is shown yet. WordCount adds one, so before the first word it reads
        /// "0/N".
        /// </summary>
        public int index { get; set; } = -1;
        public GradeItem Grade { get; set; } = new();
        public Word CurrentWord { get; set; } = new();
        /// <summary>
        /// With no initializer, both visibility properties start as Show, the enum's zero value, so
        /// the string forms give "txt-show" and "card-show" until they are set.
        /// </summary>
        public VisibilityClass TextsVisibility { get; set; }
        public VisibilityClass CardVisibility { get; set; }
        public bool DoesUserSeeTheTranslate { get; set; }
        public ReadingClass MainWordReadingClass { get; set; } = ReadingClass.Idle;
        public ReadingClass ExplainReadingClass { get; set; } = ReadingClass.Idle;
        public ReadingClass ExampleReadingClass { get; set; } = ReadingClass.Idle;

        /// <summary>
        /// The constructor's thread replaces this list rather than filling it. It becomes null if
        /// GetFinalRecords returned null, and Percent treats that as no data.
        /// </summary>
        List<RecordModel.OutputModel> Models = [];
        public List<ReminderModel.Model> ReminderModels = [];
        public DateTime PointerDown;

        public WordsPage()
        {
            // The thread reads LessonNumber when it runs, not when the constructor is called, and
            // the constructor returns without waiting for it.
            var thread = new Thread(()=>
            {
                var records = Services.RecordService.GetFinalRecords(LessonNumber);
                if (records != null)
                records.RemoveAll(x => x.WordType!=RecordType.Type.Translation);
                Models = records;
            });
            thread.Start();
        }
        public string PageTitle
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return $"درس {LessonNumber}";
                else
                    return $"Lesson {LessonNumber}";
            }
        }
        public string HeaderClass
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return "div-header-pr";
                else
                    return "div-header-en";
            }
        }
        public string FontFamily
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return "font-family:'p-light';";
                else
                    return "font-family:'e-light';";
            }
        }
        public RecordModel.InputModel AIMODEL = new();
        /// <summary>
        /// Shows a 1-based position; for example, index 2 in a 10-word list gives "3/10".
        /// </summary>
        public string WordCount { get { return $"{index + 1}/{words.Count()}"; } }
        public string TextsVisibilityAsString
        {
            get
            {
                if (TextsVisibility == VisibilityClass.Show)
                {
                    return "txt-show";
                }
                else
                {
                    return "txt-hide";
                }
            }
        }
        public string CardVisibilityAsString
        {
            get
            {
                if (CardVisibility == VisibilityClass.Show)
                {
                    return "card-show";
                }
                else
                {
                    return "card-hide";
                }
            }
        }
        public bool IsFirstTime
        {
            get
            {
                // The lesson counts as first-time while no file named like "En-Lesson3.slvz" (for
                // lesson 3) exists in the app data directory. KnewText depends on this check.
                return !File.Exists(Path.Combine(FileSystem.AppDataDirectory, $"En-Lesson{LessonNumber}.slvz"));
            }
        }
        public string KnewText
        {
            get
            {
                if (IsFirstTime)
                {
                    if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                        return "فهمیدم";
                    else
                        return "Got it";
                }
                else
                {
                    if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                        return "میدونم";
                    else
                        return "I remember";
                }
            }
        }
        public string ForgotText
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return "فراموش کردم";
                else
                    return "I forget";
            }
        }
        public string MainWordReadingClassAsString
        {
            get
            {
                // The "reading" class applies only while the state is Reading; Idle yields an
                // empty class.
                if (MainWordReadingClass == ReadingClass.Reading)
                    return "reading";
                else
                    return "";
            }
        }
        public string ExplainReadingClassAsString
        {
            get
            {
                if (ExplainReadingClass == ReadingClass.Reading)
                    return "reading";
                else
                    return "";
            }
        }
        public string ExampleReadingClassAsString
        {
            get
            {
                if (ExampleReadingClass == ReadingClass.Reading)
                    return "reading";
                else
                    return "";
            }
        }
        public int Percent
        {
            get
            {
                // Looks up the record whose Word equals CurrentWord.MainWord using exact,
                // case-sensitive comparison. The first match's float Percent is truncated toward
                // zero, so 87.9 becomes 87. -1 means no data or no match.
                if (Models == null)
                    return -1;
                else if (Models.Find(x => x.Word == CurrentWord.MainWord) != null)
                    return (int)Models.Find(x => x.Word == CurrentWord.MainWord).Percent;
                else
                    return -1;
            }
        } 
        /// <summary>
        /// Only Reading produces the "reading" class in the *AsString properties. Idle is the
        /// initial state of all three reading properties.
        /// </summary>
        public enum ReadingClass
        {
            Reading,
            Idle
        }
        public enum VisibilityClass
        {
            Show,
            Hide
        }

    }
}
