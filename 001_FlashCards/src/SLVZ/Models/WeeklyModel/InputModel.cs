/*
 * One day's visit entry: its date, a day name and whether the day was only seen or included a
 * lesson.
 */
namespace FlashCards.SLVZ.Models.WeeklyModel
{
    public class InputModel
    {
       
        public DateTime Date { get; set; }
        public string DayName { get; set; }
        public DayVisitType.Type DayType { get; set; }
    }
}
