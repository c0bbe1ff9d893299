/*
 * Records one test result for a lesson: how many answers were right, wrong or forgotten, the words
 * in each group, and the date in two calendars. GradeType has one member, and the two string
 * properties turn it into text and back.
 */
namespace FlashCards.SLVZ.Models
{
    public class GradeItem
    {
        public enum Type
        {
            Word
        }
        public int TotalWords { get; set; }
        public int CurrectAnswars { get; set; }
        public int WrongAnswars { get; set; }
        public int ForgotAnswars { get; set; }
        public List<string> CurrectWords { get; set; } = [];
        public List<string> WrongWords { get; set; } = [];
        public List<string> ForgottenWords { get; set; } = [];
        public string PersianDate { get; set; } = "";
        public string EnglishDate { get; set; } = "";
        public Type GradeType { get; set; }
        /// <summary>
        /// Every value, known or not, reads as "Word".
        /// </summary>
        public string GetGradeTypeAsString
        {
            get
            {
                switch (GradeType)
                {
                    case Type.Word:
                        return "Word";
                    default:
                        return "Word";
                }
            }
        }
        /// <summary>
        /// Write-only; any text, matched or not, sets Word, so reading stored text never throws
        /// here.
        /// </summary>
        public string SetGradeTypeByString
        {
            set
            {
                switch (value)
                {
                    case "Word":
                        GradeType = Type.Word;
                        break;
                    default:
                        GradeType = Type.Word;
                        break;
                }
            }
        }
    }
}
