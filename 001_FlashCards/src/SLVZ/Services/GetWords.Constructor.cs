using NorraBex;
using SlvzEncryption;

namespace FlashCards.SLVZ.Services
{
    public partial class GetWords
    {
        public GetWords()
        {

        }
    }
}
