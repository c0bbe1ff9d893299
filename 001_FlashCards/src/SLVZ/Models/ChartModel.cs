/*
 * Holds one chart bar: a grade with its height, percent and top offset kept as strings.
 */
namespace FlashCards.SLVZ.Models
{
    public class ChartModel
    {
        public int Grade { get; set; }
        public string Height { get; set; }
        public string Percent { get; set; }
        public string Top { get; set; }
    }
}
