/*
 * Lets ISubscribeToAvailableSmartCardList subscribers register and unregister. GetCertificates
 * hands out the current cards as SmartCardInfo entries.
 */
using System.Collections.Generic;

namespace FM.Client.Model.SmartCard
{
    public interface ISmartCardManager
    {
        void Register(ISubscribeToAvailableSmartCardList subscriber);
        void Unregister(ISubscribeToAvailableSmartCardList subscriber);
        IList<SmartCardInfo> GetCertificates();
    }
}
