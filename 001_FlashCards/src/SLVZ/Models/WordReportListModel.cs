/*
 * Holds one dated report row for a lesson: answer counts, bar widths kept as strings, and three
 * column lists with their titles. Date picks PersianDate or EnglishDate from the current app
 * language on each read.
 */
using static FlashCards.SLVZ.Z.RouteLayout;

namespace FlashCards.SLVZ.Models
{
    public class WordReportListModel
    {

        public string Date
        {
            get
            {
                if (Router.AppSetting.ApplicationLanguage == Models.ApplicationSetting.Language.Persian)
                    return PersianDate;
                else
                    return EnglishDate;
            }
        }
        public int TotalWordsCount { get; set; }
        public int CurrectAnswars { get; set; }
        public int WrongAnswars { get; set; }
        public int ForgotAnswars { get; set; }
        /// <summary>
        /// Width and date strings start empty rather than null, so Date never returns null unless
        /// one is explicitly set to null.
        /// </summary>
        public string CurrectAnswarsWidthBar { get; set; } = "";
        public string WrongAnswarsWidthBar { get; set; } = "";
        public string ForgotAnswarsWidthBar { get; set; } = "";
        public string PersianDate { get; set; } = "";
        public string EnglishDate { get; set; } = "";
        public string LongColumnTitle { get; set; }
        public string MediumColumnTitle { get; set; }
        public string SmallColumnTitle { get; set; }
        public List<string> LongColumnList { get; set; } = [];
        /// <summary>
        /// MediumColumn and SmallColumn are public fields, unlike the LongColumnList property. Each
        /// starts as its own empty list.
        /// </summary>
        public List<string> MediumColumn = [];
        public List<string> SmallColumn = [];
    }
}
