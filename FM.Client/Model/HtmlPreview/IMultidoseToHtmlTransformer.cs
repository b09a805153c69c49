/*
 * Turns a multidose MsgHead into XHTML, with a separate rendering for medication review.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.HtmlPreview
{
    public interface IMultidoseToHtmlTransformer
    {
        string MultidoseMessageToXhtml(MsgHead multidoseMessage);
        string MultidoseMessageForMedicationReviewToXhtml(MsgHead multidoseMessage);
    }
}
