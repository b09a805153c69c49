/*
 * Maps between the RecallReasonCodes enum and CodingSystems.Arsak coded values in both directions.
 * Discontinuation, Renew and RenewWithChange each have their own code. Everything else falls back:
 * a null enum or an enum value with no case becomes Annen, and an unmatched code becomes Other, so
 * Other converts to Annen and back to Other.
 */
using FM.Common.DataModel;

namespace FM.Common.Utilities
{
    public class ConvertRecallReasonToCodedValue
    {
        public static CodedValue ConvertToCodedValue(RecallReasonCodes? reasonCode)
        {
            CodedValue code = null;
            if (reasonCode.HasValue)
            {
                switch (reasonCode.Value)
                {
                    case RecallReasonCodes.Discontinuation:
                        code = CodingSystems.Arsak.Seponering;
                        break;
                    case RecallReasonCodes.Renew:
                        code = CodingSystems.Arsak.Fornying;
                        break;
                    case RecallReasonCodes.RenewWithChange:
                        code = CodingSystems.Arsak.FornyingMedEndring;
                        break;
                }
            }
            // A null input and enum values with no case above both leave code null, so they return
            // Annen.
            return code ?? CodingSystems.Arsak.Annen;
        }

        public static RecallReasonCodes ConvertToEnum(CodedValue reasonCode)
        {
            if (reasonCode == CodingSystems.Arsak.Seponering)
            {
                return RecallReasonCodes.Discontinuation;
            }
            if (reasonCode == CodingSystems.Arsak.Fornying)
            {
                return RecallReasonCodes.Renew;
            }
            if (reasonCode == CodingSystems.Arsak.FornyingMedEndring)
            {
                return RecallReasonCodes.RenewWithChange;
            }
            // Any code not matched above, including null, maps to Other.
            return RecallReasonCodes.Other;
        }

        public static RecallReasonCodes ConvertToEnum(CodedString reasonCodedString)
        {
            // Looks up the coded value by the string's V and reuses the CodedValue overload; V is
            // read directly, so reasonCodedString must not be null.
            return ConvertToEnum(CodingSystems.Arsak.FromValue(reasonCodedString.V));
        }
    }
}
