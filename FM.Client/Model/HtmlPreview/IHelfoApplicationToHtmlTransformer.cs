/*
 * Renders one application MsgHead, together with its list of Soknadssvar replies, as a single
 * XHTML string.
 */
using System.Collections.Generic;
using FM.Common.DataModel.M12.V2017_12_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.HtmlPreview
{
    public interface IHelfoApplicationToHtmlTransformer
    {
        string HelfoApplicationToXhtml(MsgHead application, IList<Soknadssvar> replies);
    }
}
