/*
 * Carries one record to be saved: word, lesson number, translation, a boolean status and the
 * exercise type.
 */
namespace FlashCards.SLVZ.Models.RecordModel
{
    public class InputModel
    {
        public string Word { get; set; }
        public int Lesson { get; set; }
        public string Translate { get; set; }
        public bool Status { get; set; }
        public RecordType.Type WordType { get; set; }
    }
}
