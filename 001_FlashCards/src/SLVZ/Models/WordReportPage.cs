/*
 * Backs a per-lesson word report view. It holds the lesson and its report rows, takes the page
 * title from the lesson's Name, and derives the header class, font and alignment from the app
 * language on every read. Persian gives "div-header-pr", 'p-light' and right alignment; every
 * other language gives the English set.
 */
using static FlashCards.SLVZ.Z.RouteLayout;

namespace FlashCards.SLVZ.Models
{
    public class WordReportPage
    {
        /// <summary>
        /// Lesson starts as a new instance, so PageTitle does not dereference null before a lesson
        /// is assigned.
        /// </summary>
        public LessonListItem Lesson { get; set; } = new();
        /// <summary>
        /// Detail starts as an empty list, so it can be enumerated before any rows are added.
        /// </summary>
        public List<WordReportListModel> Detail { get; set; } = [];
        public string PageTitle
        {
            get
            {
                return Lesson.Name;
            }
        }
        public string HeaderClass
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == Models.ApplicationSetting.Language.Persian)
                    return "div-header-pr";
                else
                    return "div-header-en";
            }
        }
        public string FontFamily
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == Models.ApplicationSetting.Language.Persian)
                    return "font-family:'p-light';";
                else
                    return "font-family:'e-light';";
            }
        }
        public string TextAlign
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == Models.ApplicationSetting.Language.Persian)
                    return "text-align:right;";
                else
                    return "text-align:left;";
            }
        }
    }
}
