/*
 * Gives the partial GetWords class an empty public constructor.
 */
namespace FlashCards.SLVZ.Services
{
    public partial class GetWords
    {
        public GetWords()
        {

        }
    }
}
