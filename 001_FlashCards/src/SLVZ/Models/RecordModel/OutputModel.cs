/*
 * Carries a word's result as returned by RecordService.GetFinalRecords: word, lesson, translation,
 * a float Percent and the exercise type.
 */
namespace FlashCards.SLVZ.Models.RecordModel
{
    public class OutputModel
    {

        public string Word { get; set; }
        public int Lesson { get; set; }
        public string Translate { get; set; }
        public float Percent { get; set; }
        public RecordType.Type WordType { get; set; }
    }
}
