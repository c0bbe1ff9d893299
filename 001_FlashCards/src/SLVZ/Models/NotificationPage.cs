/*
 * Supplies language-dependent styling and text for a notification view. Each property reads
 * Router.AppSetting.ApplicationLanguage on every get: Persian gives the "div-header-pr" class, the
 * 'p-light' font and right alignment, and any other language gives the English set. NewVersion
 * also reads Router.IsNewVersionAvalible and Router.Version.
 */
using static FlashCards.SLVZ.Z.RouteLayout;

namespace FlashCards.SLVZ.Models
{
    public class NotificationPage
    {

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
        public string NewVersion
        {
            get
            {
                if (Router.IsNewVersionAvalible)
                {
                    // The version is concatenated as-is, so for Version "2.1" the English text is
                    // "Version 2.1 is avalible".
                    if (Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian)
                        return "ورژن " + Router.Version + " در دسترس است";
                    else
                        return "Version " + Router.Version + " is avalible";
                }
                else
                {
                    // When no update is flagged the result is an empty string, never null.
                    return "";
                }
            }
        }
    }

}
