/*
 * Converts MedicationType values to single-letter codes and back through one set of constants, so
 * each known type round-trips through its letter. Unlike the delivery mode converter, the code is
 * a non-nullable char: an unmapped type becomes a space. FromChar turns that space, or any other
 * unknown letter, into Undefined, so Undefined survives a round trip.
 */
namespace FM.Common.DataModel
{
    /// <summary>
    /// Converts <code>MedicationType</code> to and from <code>char</code>.
    ///
    /// Associated with enumeration RT006 in MP.
    /// </summary>
    public static class MedicationTypeConverter
    {
        private const char Pakning = 'P';
        private const char Merkevare = 'M';
        private const char Virkestoff = 'V';
        private const char FreeText = 'F';

        private const char Blanding = 'B';

        public static char ToChar(MedicationType type)
        {
            // A space is returned for any type without a case, Undefined included, since the
            // return type cannot be null.
            var typeChar = ' ';

            switch (type)
            {
                case MedicationType.Pakning:
                    typeChar = Pakning;
                    break;

                case MedicationType.Merkevare:
                    typeChar = Merkevare;
                    break;

                case MedicationType.Virkestoff:
                    typeChar = Virkestoff;
                    break;

                case MedicationType.FreeText:
                    typeChar = FreeText;
                    break;

                case MedicationType.Blanding:
                    typeChar = Blanding;
                    break;
            }

            return typeChar;
        }

        public static MedicationType FromChar(char typeChar)
        {
            // Returned for a space or any unknown letter; matching is case-sensitive, so 'p'
            // yields Undefined.
            var type = MedicationType.Undefined;

            switch (typeChar)
            {
                case Pakning:
                    type = MedicationType.Pakning;
                    break;

                case Merkevare:
                    type = MedicationType.Merkevare;
                    break;

                case Virkestoff:
                    type = MedicationType.Virkestoff;
                    break;

                case FreeText:
                    type = MedicationType.FreeText;
                    break;

                case Blanding:
                    type = MedicationType.Blanding;
                    break;
            }

            return type;
        }
    }
}
