/*
 * Supplies the settings screen's titles, CSS classes and inline styles for the current language
 * and theme, read from RouteLayout.Router.AppSetting on each get, so they switch as soon as the
 * page re-renders after a setting changes.
 */
using static FlashCards.SLVZ.Z.RouteLayout;

namespace FlashCards.SLVZ.Models
{
    public class SettingPage
    {
        /// <summary>
        /// The one language check every text and style below goes through; any language but Persian
        /// counts as English.
        /// </summary>
        private bool IsPersian
        {
            get
            {
                return Router.AppSetting.ApplicationLanguage == ApplicationSetting.Language.Persian;
            }
        }
        public string HeaderClass
        {
            get
            {
                if (IsPersian)
                    return "div-header-pr";
                else
                    return "div-header-en";
            }
        }
        public string PageTitle { get { return IsPersian ? "تنظیمات" : "Setting"; } }
        public string FontFamily { get { return IsPersian ? "font-family:'p-light';" : "font-family:'e-light';"; } }
        public string TextAlign { get { return IsPersian ? "text-align:right;" : "text-align:left;"; } }
        public string ChangeLanguageTitle { get { return IsPersian ? "تغییر زبان" : "Change language"; } }
        public string ChangeThemeTitle { get { return IsPersian ? "تغییر تم" : "Change theme"; } }
        public string LightAsString { get { return IsPersian ? "روشن" : "Light"; } }
        public string DarkAsString { get { return IsPersian ? "تیره" : "Dark"; } }
        /// <summary>
        /// Each pair of flag classes tests the same value both ways, so exactly one flag of the
        /// pair carries the active class.
        /// </summary>
        public string EnglishFlagClass { get { return IsPersian ? "" : "div-flag-item-actived"; } }
        public string PersianFlagClass { get { return IsPersian ? "div-flag-item-actived" : ""; } }
        /// <summary>
        /// The theme pair reads the live setting, so the marked flag moves when the theme setter
        /// runs and the page re-renders.
        /// </summary>
        public string LightThemeClass { get { return Router.AppSetting.ApplicationTheme == ApplicationSetting.Theme.Light ? "div-flag-item-actived" : ""; } }
        public string DarkThemeClass { get { return Router.AppSetting.ApplicationTheme == ApplicationSetting.Theme.Dark ? "div-flag-item-actived" : ""; } }
    }
}
