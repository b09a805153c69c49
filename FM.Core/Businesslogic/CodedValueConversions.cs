using FM.Common.DataModel;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Conversions between FM's coded values and coded strings that the business logic makes where a code list of one
    /// kind fills a field of the other.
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
    }
}
