/*
 * Holds a reminder entry for a word. Snap is recomputed on each read as the local time elapsed
 * since Date, so it grows between reads and is negative for a future Date.
 */
namespace FlashCards.SLVZ.Models.ReminderModel
{
    public class Model
    {
        public string Word { get; set; }
        public string Translate { get; set; }
        public DateTime Date { get; set; }
        public TimeSpan Snap
        {
            get
            {
                return DateTime.Now-Date;
            }
        }
        public int Lesson { get; set; }
        public int Counter { get; set; }
    }
}
