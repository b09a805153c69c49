/*
 * Saves a delivery agent and returns a Guid, lists a patient's favorites with excludeBandagist
 * defaulting to true, and finds an agent by HER id.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IDeliveryAgentRepository
    {
        Guid Save(IDeliveryAgent deliveryAgent);
        IEnumerable<IDeliveryAgent> LoadFavorites(Guid patientId, bool excludeBandagist = true);
        IDeliveryAgent GetDeliveryAgentByHerId(string herId);
    }
}
