/*
 * Defines a smart card signer that is also an ISubscribeToAvailableSmartCardList, so it receives
 * changes to the list of available cards. It signs either a raw XDocument or a MsgHead, and it
 * raises CanSignChanged and SelectedSmartCardChanged for listeners.
 */
using System.Xml.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.SmartCard
{
    /// <summary>
    /// Handler type for SelectedSmartCardChanged, receiving a SmartCardInfo.
    /// </summary>
    public delegate void SmartCardChangedEvent(SmartCardInfo selectedSmartCard);

    public interface ISignDocumentsUsingSmartCard : ISubscribeToAvailableSmartCardList
    {
        bool IsSmartCardCachingEnabled { get; set; }
        bool IsEnabled { get; set; }
        bool CanSign { get; }
        bool IsSmartCardAvailable { get; }
        bool CanSignWithoutUserInteraction { get; }

        event System.EventHandler CanSignChanged;
        event SmartCardChangedEvent SelectedSmartCardChanged;
        /// <summary>
        /// signatureMethod and digestMethod default to null. The MsgHead overload takes neither.
        /// </summary>
        void Sign(XDocument document, bool reuseSelectedSmartCard, string signatureMethod = null, string digestMethod = null);
        void Sign(MsgHead document, bool reuseSelectedSmartCard);
        void SignForSilentSigning(MsgHead document);
        void ValidatePin();
        void ClearPinCode();
    }
}
