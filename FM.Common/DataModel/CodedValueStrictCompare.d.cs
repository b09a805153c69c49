/*
 * A CodedValue whose equality also requires a matching DN, created from a MsgHead CV by implicit
 * conversion; a null CV converts to null.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel
{
    public class CodedValueStrictCompare : CodedValue
    {
        public static implicit operator CodedValueStrictCompare(FM.Common.DataModel.MsgHead.V2006_05_24.CV cv)
        {
            if (cv != null)
            {
                return new CodedValueStrictCompare(cv);
            }
            return null;
        }

        protected CodedValueStrictCompare(ICodedValue wrapped) : base(wrapped)
        {
        }
    }
}
