/*
 * HL7 protocol wrapper that forwards both Process and ReSend to its ITibBitOut, ignores the
 * returned context, and reports no interaction type for acknowledgements.
 */
using FM.Core.Framework.Tib;
using FM.Core.Framework.Tib.bit;
using FM.Core.Framework.Tib.pro;

namespace FM.Core.Tib.Hl7
{
    public class Hl7TibPro : ITibPro
    {
        public Hl7TibPro(ITibBitOut tibBitOut)
        {
            TibBitOut = tibBitOut;
        }

        #region ITibPro Members

        public ITibBitOut TibBitOut { get; private set; }


        public string InteractionTypeForAcks
        {
            get { return null; }
        }

        #endregion

        public void Process(Context context)
        {
            TibBitOut.Process(context);
        }

        public void ReSend(Context context)
        {
            TibBitOut.ReSend(context);
        }
    }
}
