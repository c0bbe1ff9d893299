/*
 * Supplies the home screen's lesson list and its language-dependent styles and title, reading the
 * language from RouteLayout.Router's settings on every get, so a language change shows on the next
 * render without any cached value.
 */
using static FlashCards.SLVZ.Z.RouteLayout;

namespace FlashCards.SLVZ.Models
{
    public class HomePage
    {
        public List<LessonListItem> Lessons { get; set; } = [];
        public DateTime PointerDown;
        public string FontFamily
        {
            get
            {
                // Any language other than Persian gets the English font and left alignment.
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return "font-family:'p-light';";
                else
                    return "font-family:'e-light';";
            }
        }
        public string TextAlign
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return "text-align:right;";
                else
                    return "text-align:left;";
            }
        }
        public string ChartTitle
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                    return "هفت آزمون آخر";
                else
                    return "Last seven tests";
            }
        }
    }
}
