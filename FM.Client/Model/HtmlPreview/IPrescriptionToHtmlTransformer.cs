/*
 * Renders a prescription as XHTML from either a VibItem or a MsgHead, optionally with SvarSLV
 * replies.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.M15.V2006_07_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Client.Model.HtmlPreview
{
    public interface IPrescriptionToHtmlTransformer
    {
        string PrescriptionToXhtml(VibItem vibItem, IList<SvarSLV> replies = null);
        string PrescriptionToXhtml(MsgHead resept, IList<SvarSLV> replies = null);

        /// <summary>
        /// A call with a single MsgHead argument binds to this overload, because C# prefers a
        /// candidate that needs no default arguments.
        /// </summary>
        string PrescriptionToXhtml(MsgHead msgHead);
    }
}
