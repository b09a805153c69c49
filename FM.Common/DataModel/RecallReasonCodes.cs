/*
 * Defines recall reason codes and converts them between four forms: the enum, a one-character
 * database code, a numeric code string and a display name. Only Renew, Discontinuation,
 * RenewWithChange and Other are mapped; every other member, unknown input and null give null in
 * each converter.
 */
namespace FM.Common.DataModel
{
    public enum RecallReasonCodes
    {
        Renew,
        Discontinuation,
        RenewWithChange,
        Other,
        Fornyelse,
        Søknadsbehandling,
        SlettetAvForskriver,
        OtherReason,
        LibUpdate,
        Renewal,
        Discharge,
        CompletelyCanceledPrescription,
        ReplacedWithNewPrescription,
        PharmacyChange,
        None,
        X4
    }

    public static class RecallReasonConverter
    {
        /// <summary>
        /// Renew, Discontinuation, RenewWithChange and Other map to R, D, C and O. ToEnumValue
        /// reverses this exactly, so those four round-trip.
        /// </summary>
        public static char? ToDbValue(RecallReasonCodes? code)
        {
            switch (code)
            {
                case RecallReasonCodes.Renew:
                    return 'R';
                case RecallReasonCodes.Discontinuation:
                    return 'D';
                case RecallReasonCodes.RenewWithChange:
                    return 'C';
                case RecallReasonCodes.Other:
                    return 'O';
            }
            return null;
        }

        public static RecallReasonCodes? ToEnumValue(char? dbValue)
        {
            switch (dbValue)
            {
                case 'R':
                    return RecallReasonCodes.Renew;
                case 'D':
                    return RecallReasonCodes.Discontinuation;
                case 'C':
                    return RecallReasonCodes.RenewWithChange;
                case 'O':
                    return RecallReasonCodes.Other;
            }
            return null;
        }

        /// <summary>
        /// Codes "1" to "4" follow the same order as the database characters.
        /// </summary>
        public static RecallReasonCodes? FromKodeverkValueToEnumValue(string kodeverkValue)
        {
            switch (kodeverkValue)
            {
                case "1":
                    return RecallReasonCodes.Renew;
                case "2":
                    return RecallReasonCodes.Discontinuation;
                case "3":
                    return RecallReasonCodes.RenewWithChange;
                case "4":
                    return RecallReasonCodes.Other;
            }
            return null;
        }
        
        /// <summary>
        /// Goes straight from the database character to the code string without the enum, so 'C'
        /// gives "3".
        /// </summary>
        public static string KodeverkValue(char? dbValue)
        {
            switch (dbValue)
            {
                case 'R':
                    return "1";
                case 'D':
                    return "2";
                case 'C':
                    return "3";
                case 'O':
                    return "4";
            }
            return null;
        }

        /// <summary>
        /// Returns the DN display text of the matching CodingSystems.Arsak entry.
        /// </summary>
        public static string FromEnumToKodeverkString(RecallReasonCodes? code)
        {
            switch (code)
            {
                case RecallReasonCodes.Renew:
                    return CodingSystems.Arsak.Fornying.DN;
                case RecallReasonCodes.Discontinuation:
                    return CodingSystems.Arsak.Seponering.DN;
                case RecallReasonCodes.RenewWithChange:
                    return CodingSystems.Arsak.FornyingMedEndring.DN;
                case RecallReasonCodes.Other:
                    return CodingSystems.Arsak.Annen.DN;
            }
            return null;
        }
    }
}
