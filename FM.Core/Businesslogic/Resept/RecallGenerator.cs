using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using TilbakekallingType = FM.Common.DataModel.M5.V2013_04_16.Tilbakekalling;
using MsgHeadType = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;
using Xml.Schema.Linq;

namespace FM.Core.Businesslogic.Resept
{
    /// <summary>
    /// Builds the content of a prescription recall (M5): the prescription id, the coded reason and the remark. The
    /// recall version this program holds (2013-04-16) has no element for the id of a prescription that replaces the
    /// recalled one, so newReseptId is not written into it.
    /// </summary>
    public class RecallGenerator : IRecallGenerator
    {
        public XTypedElement NewTilbakekalling(string reseptId, string merknad, string newReseptId, CodedValue reason)
        {
            return new TilbakekallingType
            {
                ReseptId = reseptId,
                Arsak = reason,
                Merknad = merknad
            };
        }

        /// <summary>
        /// The recall content of an outgoing M5 (its message head, or the recall itself), ready to be put into a
        /// new message head; null when it holds no recall.
        /// </summary>
        public XTypedElement UpdateTilbakekalling(XTypedElement tilbakekalling, string newReseptId = null)
        {
            var recall = tilbakekalling is MsgHeadType msgHead
                ? msgHead.FindSingleDocument<TilbakekallingType>()
                : tilbakekalling as TilbakekallingType;
            return recall == null ? null : (TilbakekallingType)new System.Xml.Linq.XElement(recall.Untyped);
        }
    }
}
