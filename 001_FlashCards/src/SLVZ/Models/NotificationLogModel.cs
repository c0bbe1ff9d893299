/*
 * Describes a logged notification and turns its type into text and back.
 */
using System.Runtime.CompilerServices;

namespace FlashCards.SLVZ.Models
{
    public class NotificationLogModel
    {
        public enum Type
        {
            Missing
        }
        public DateTime Date { get; set; }
        public Type NtifiType { get; set; }

        public static string TypeAsString(Type type)
        {
            switch (type)
            {
                case Type.Missing:
                    return "Missing";

                // Any type value, even one outside the enum, writes as "Missing".
                default:
                    return "Missing";
            }
        }
        public static Type StringAsType(string type)
        {
            switch (type)
            {
                case "Missing":
                    return Type.Missing;

                default:
                    // Unlike TypeAsString, unknown text throws SwitchExpressionException instead
                    // of falling back.
                    throw new SwitchExpressionException(type);
            }
        }
    }
}
