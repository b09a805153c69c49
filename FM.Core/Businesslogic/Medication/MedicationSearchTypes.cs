/*
 * Seven distinct single-character codes naming the item kinds of medication search, from FEST
 * merkevare to free text, preparations and templates.
 */
namespace FM.Core.Businesslogic.Medication
{
    public static class MedicationSearchTypes
    {
        public const char LegemiddelMerkevare = 'M';
        public const char LegemiddelPakning = 'P';
        public const char LegemiddelVirkestoff = 'V';
        public const char Virkestoff = 'S';
        public const char FreeTextMedication = 'F';
        public const char Preparation = 'B';
        public const char Template = 'T';
    }
}
