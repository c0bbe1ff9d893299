/*
 * The same day entry as the weekly input model, plus two float percentages, Percent and
 * TotalPercent.
 */
namespace FlashCards.SLVZ.Models.WeeklyModel
{
    public class OutputModel
    {
        
        public DateTime Date { get; set; }
        public string DayName { get; set; }
        public DayVisitType.Type DayType { get; set; }
        public float Percent { get; set; }
        public float TotalPercent { get; set; }
    }
}
