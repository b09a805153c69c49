using FM.Common.DataModel;
using FM.Common.DataModel.Stds;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Conversions between FM's coded values and coded strings that the business logic makes where a code list of one
    /// kind fills a field of the other (FM.Common keeps these conversions explicit).
    /// </summary>
    public static class CodedValueConversions
    {
        /// <summary>
        /// A prescription question type (code list entry, a CodedString) as the CodedValue a PrescriptionQuestion's Type
        /// holds, in the question type code system; null stays null.
        /// </summary>
        public static CodedValue ToQuestionType(this CodedString questionType)
        {
            return questionType == null
                ? null
                : new CodedValue { S = CodingSystems.PrescriptionQuestionTypes.Oid, V = questionType.V, DN = questionType.DN };
        }

        /// <summary>
        /// A coded value as the KITH CS (code and display name) a message field of that type takes; null stays null.
        /// </summary>
        public static CS ToCs(this CodedValue value)
        {
            return value == null ? null : (CS)new CodedString { V = value.V, DN = value.DN };
        }
    }
}
