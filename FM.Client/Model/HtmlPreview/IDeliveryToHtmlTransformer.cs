/*
 * Renders delivery-related data as XHTML strings: three renderers take a MsgHead and one takes an
 * Utlevering object.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;

namespace FM.Client.Model.HtmlPreview
{
    public interface IDeliveryToHtmlTransformer
    {
        string M6ToXhtml(MsgHead msgHead);
        string M8ToXhtml(MsgHead msgHead);
        string M81ToXhtml(MsgHead msgHead);

	    string SisteUtelveringToXhtml(Utlevering delivery);
	} 
}
