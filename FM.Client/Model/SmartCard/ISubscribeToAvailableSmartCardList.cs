/*
 * Callback contract that receives a list of SmartCardInfo entries, and ISmartCardManager registers
 * these subscribers.
 */
using System.Collections.Generic;

namespace FM.Client.Model.SmartCard
{
    public interface ISubscribeToAvailableSmartCardList
    {
        void AvailableSmartCardsListChanged(IList<SmartCardInfo> availableSmartcards);
    }
}
