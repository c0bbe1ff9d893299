/*
 * Converts the two day-visit kinds to and from stored strings, with different handling of bad
 * input in each direction.
 */
using System.Runtime.CompilerServices;

namespace FlashCards.SLVZ.Models.WeeklyModel
{
    public class DayVisitType
    {
        
        public enum Type
        {
            JustSeen,
            DoALesson
        }
        public static string TypeAsString(Type type)
        {
            switch (type)
            {
                case Type.JustSeen:
                    return "JustSeen";
                case Type.DoALesson:
                    return "DoALesson";
               
                // An undefined enum value is written as "DoALesson".
                default:
                    return "DoALesson";
            }
        }
        public static Type StringAsType(string type)
        {
            switch (type)
            {
                case "JustSeen":
                    return Type.JustSeen;
                case "DoALesson":
                    return Type.DoALesson;

                // Any unrecognised or differently cased string, and also null, throws
                // SwitchExpressionException carrying the input. Code parsing stored text must be
                // ready for that exception.
                default:
                    throw new SwitchExpressionException(type);
            }
        }
    }
}
