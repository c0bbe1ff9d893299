/*
 * Holds one vocabulary card: the word, its explanation and its example, each paired with a
 * translation, plus an ID.
 */
namespace FlashCards.SLVZ.Models
{
    public class Word
    {
        public int ID { get; set; }
        public string MainWord { get; set; }
        public string MainWordTranslated { get; set; }
        public string Explain { get; set; }
        public string ExplainTranslated { get; set; }
        public string Example { get; set; }
        public string ExampleTranslated { get; set; }
    }
}
