/*
 * Single-letter string codes, one per kind of preparation item, kept as constants so code compares
 * against shared values.
 */
namespace FM.Common.DataModel.Preparations
{
    public static class PreparationItemTypes
    {
        public const string LegemiddelMerkevare = "L";
        public const string LegemiddelPakning = "P";
        public const string LegemiddelVirkestoff = "V";
        public const string FreeTextMedication = "F";
        public const string Unregistered = "U";
    }
}
