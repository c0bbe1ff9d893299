/*
 * Describes one lesson on the home list with its saved grades; its display texts follow the
 * current language in RouteLayout.Router on each read.
 */
using static FlashCards.SLVZ.Z.RouteLayout;

namespace FlashCards.SLVZ.Models
{
    public class LessonListItem
    {
        public int LessonNumber { get; set; }
        public string PersianDate { get; set; } = "";
        public string EnglishDate { get; set; } = "";
        public List<GradeItem> Grade { get; set; } = [];
        public string Name
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return $"درس {LessonNumber}";
                else
                    return $"Lesson {LessonNumber}";
            }
        }
        public string WordsCountAsString
        {
            get
            {
                // Loads the lesson's whole word list on every read just to count it; a twenty-word
                // lesson gives "20 words" in English.
                int count = Services.GetWords.GetList(LessonNumber).Count;
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return $"{count} لغت";
                else
                    return $"{count} words";
            }
        }
        /// <summary>
        /// Both dates are stored, and only the one matching the current language is shown.
        /// </summary>
        public string Date
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return PersianDate;
                else
                    return EnglishDate;
            }
        }
    }
}
