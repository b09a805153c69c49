/*
 * Converts the tablet dosing enum to and from a single nullable character, with Halve and Hele as
 * the only characters that carry a value.
 */
namespace VALMEBEX.Common.DataModel
{
    public enum AntiCoagulantDoseringTypes
    {
        Undefined = 0,

        HeleTabletter = 1,

        HalveTabletter = 2
    }

    public static class AntiCoagulantTypeConverter
    {
        const char Halve = 'A';

        const char Hele = 'E';

        /// <summary>
        /// Undefined, or any value outside the two named members, maps to null.
        /// </summary>
        public static char? ToChar(AntiCoagulantDoseringTypes modes)
        {
            char? modeChar = null;
            switch (modes)
            {
                case AntiCoagulantDoseringTypes.HalveTabletter:
                    modeChar = Halve;
                    break;
                case AntiCoagulantDoseringTypes.HeleTabletter:
                    modeChar = Hele;
                    break;
            }

            return modeChar;
        }

        /// <summary>
        /// Null, or any character other than the two constants, yields Undefined. This makes
        /// FromChar(ToChar(x)) return x for every named member, with Undefined going through null.
        /// </summary>
        public static AntiCoagulantDoseringTypes FromChar(char? modeChar)
        {
            var mode = AntiCoagulantDoseringTypes.Undefined;

            if (modeChar.HasValue)
            {
                switch (modeChar.Value)
                {
                    case Halve:
                        mode = AntiCoagulantDoseringTypes.HalveTabletter;
                        break;
                    case Hele:
                        mode = AntiCoagulantDoseringTypes.HeleTabletter;
                        break;
                }
            }

            return mode;
        }
    }
}
