/*
 * Holds the user's settings, loaded from MAUI Preferences when an instance is built and saved back
 * only by WriteData, each under its property's name. Setting the theme raises a static event at
 * once, so listeners can restyle without waiting for a save, while language, first-run and
 * last-check values change only in memory until WriteData runs.
 */
namespace FlashCards.SLVZ.Models
{
    public class ApplicationSetting
    {
        public enum Language
        {
            English,
            Persian
        }
        public enum Theme
        {
            Light,
            Dark
        }

        /// <summary>
        /// The key the lesson files are encrypted with
        /// </summary>
        public static string ApplicationKey = "FlashCards-Lesson-Key";

        /// <summary>
        /// Static, so a handler attached through any instance stays attached for the whole process,
        /// across every ApplicationSetting built later.
        /// </summary>
        public static event EventHandler<Theme> ThemeChanged;

        public Language ApplicationLanguage { get; set; }
        private Theme theme;
        public Theme ApplicationTheme
        {
            get
            {
                return theme;
            }
            set
            {
                theme = value;
                // Raised on every set, even with an unchanged value; the constructor fills the
                // backing field directly, so loading raises nothing.
                ThemeChanged?.Invoke(this, value);
            }
        }
        public string ThemeAsString
        {
            get
            {
                return theme.ToString();
            }
        }
        public bool IsFirstTime { get; set; }
        public string LastWhatsNewCheck { get; set; }
        public string ApplicationVersion { get; } = "1.0.4";
        /// <summary>
        /// The update server's address of the latest version
        /// </summary>
        public string UpdateUrl { get; } = Preferences.Get(nameof(UpdateUrl), "https://updates.example/api/android/version/flashcards");

        public ApplicationSetting()
        {
            // Enum.Parse throws if a stored text is not a member name.
            ApplicationLanguage = Enum.Parse<Language>(Preferences.Get(nameof(ApplicationLanguage), nameof(Language.English)));
            theme = Enum.Parse<Theme>(Preferences.Get(nameof(ApplicationTheme), nameof(Theme.Light)));
            IsFirstTime = Preferences.Get(nameof(IsFirstTime), true);
            LastWhatsNewCheck = Preferences.Get(nameof(LastWhatsNewCheck), "");
        }

        public void WriteData()
        {
            // Saving marks the first run as done, so a later start reads false and skips the
            // welcome pages.
            IsFirstTime = false;
            Preferences.Set(nameof(ApplicationLanguage), ApplicationLanguage.ToString());
            Preferences.Set(nameof(ApplicationTheme), theme.ToString());
            Preferences.Set(nameof(IsFirstTime), IsFirstTime);
            Preferences.Set(nameof(LastWhatsNewCheck), LastWhatsNewCheck);
        }
    }
}
