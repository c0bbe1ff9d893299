/*
 * Converts the three exercise types to and from their stored string names. For the three valid
 * names the two methods are inverses.
 */
namespace FlashCards.SLVZ.Models.RecordModel
{
    public class RecordType
    {
        
        public enum Type
        {
            Translation,
            Dictation,
            MultiChoices
        }

        public static string TypeAsString(Type type)
        {
            switch (type)
            {
                case Type.Translation:
                    return "Translation";
                case Type.Dictation:
                    return "Dictation";
                case Type.MultiChoices:
                    return "MultiChoices";
                // An undefined enum value, such as (Type)7, is written as "MultiChoices" instead
                // of failing.
                default:
                    return "MultiChoices";
            }
        }

        public static Type StringAsType(string type)
        {
            switch (type)
            {
                case "Translation":
                    return Type.Translation;
                case "Dictation":
                    return Type.Dictation;
                case "MultiChoices":
                    return Type.MultiChoices;
                // The string switch is exact and case-sensitive, so "translation", "" or null all
                // fall through to MultiChoices, and unrecognised stored text is silently read as
                // that type.
                default:
                    return Type.MultiChoices;
            }
        }
    }
}
