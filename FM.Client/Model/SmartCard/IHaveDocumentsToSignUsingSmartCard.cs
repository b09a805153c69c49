/*
 * Lets an object expose a settable smart card signer, so a signer can be assigned to it from
 * outside.
 */
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.SmartCard
{
    public interface IHaveDocumentsToSignUsingSmartCard
    {
        ISignDocumentsUsingSmartCard SmartCardDocumentSigner { get; set; }
    }
}
