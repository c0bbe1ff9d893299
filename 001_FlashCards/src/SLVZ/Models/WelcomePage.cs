/*
 * Holds the onboarding screen's state, the current page and the language picked there, and derives
 * each page's texts and styles from both. Lang is kept apart from the saved settings, so picking a
 * flag changes only these pages until the welcome component's last step copies it into AppSetting
 * and saves.
 */
namespace FlashCards.SLVZ.Models
{
    public class WelcomePage
    {
        public enum PageNumber
        {
            One,
            Two,
            Three,
            Four,
            Five
        }
        /// <summary>
        /// Starts on One, which gets no title or description here; the welcome component moves it
        /// to Two after its timed wait.
        /// </summary>
        public PageNumber PageNum { get; set; } = PageNumber.One;
        /// <summary>
        /// Defaults to English, so the English flag is marked before the user picks.
        /// </summary>
        public ApplicationSetting.Language Lang { get; set; } = ApplicationSetting.Language.English;

        public string FontFamily
        {
            get
            {
                if (Lang == ApplicationSetting.Language.Persian)
                    return "font-family:'p-light';";
                else
                    return "font-family:'e-light';";
            }
        }
        public string TextAlign
        {
            get
            {
                if (Lang == ApplicationSetting.Language.Persian)
                    return "text-align:right;";
                else
                    return "text-align:left;";
            }
        }
        public string Title
        {
            get
            {
                bool persian = Lang == ApplicationSetting.Language.Persian;
                // Page One falls to the default arm and gets an empty title.
                return PageNum switch
                {
                    PageNumber.Two => persian ? "زبان خود را انتخاب کنید" : "Choose your language",
                    PageNumber.Three => persian ? "به فلش کارت خوش آمدید" : "Welcome to Flash cards",
                    PageNumber.Four => persian ? "هر روز چند لغت جدید" : "A few new words every day",
                    PageNumber.Five => persian ? "یاد بگیر و تمرین کن" : "Learn and practice",
                    _ => ""
                };
            }
        }
        public string Description
        {
            get
            {
                bool persian = Lang == ApplicationSetting.Language.Persian;
                // Only pages Four and Five have a description; every other page gets an empty one.
                return PageNum switch
                {
                    PageNumber.Four => persian ? "هر درس چند لغت کاربردی با معنی، توضیح و مثال دارد" : "Each lesson has useful words with their meaning, explanation and example",
                    PageNumber.Five => persian ? "بعد از دیدن لغت‌ها خودت را آزمایش کن تا درس بعدی باز شود" : "After seeing the words, test yourself and the next lesson opens",
                    _ => ""
                };
            }
        }
        public string ButtonTitle
        {
            get
            {
                // Only the last page swaps the button to a start label; every other page reads
                // Next in English or its Persian form.
                if (PageNum == PageNumber.Five)
                    return Lang == ApplicationSetting.Language.Persian ? "شروع کنیم" : "Let's start";
                return Lang == ApplicationSetting.Language.Persian ? "بعدی" : "Next";
            }
        }
        public string EnglishFlagClass
        {
            get
            {
                // Each flag class tests one language, so exactly one of the two flags is marked at
                // a time.
                return Lang == ApplicationSetting.Language.English ? "div-flag-item-actived" : "";
            }
        }
        public string PersianFlagClass
        {
            get
            {
                return Lang == ApplicationSetting.Language.Persian ? "div-flag-item-actived" : "";
            }
        }
    }
}
