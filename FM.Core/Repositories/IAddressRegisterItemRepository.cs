using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// This repository is used to store the temporary AddressRegisterItem in the database
    /// </summary>
    public interface IAddressRegisterItemRepository
    {
        /// <summary>
        /// Queues the item under a use case; GetItems later takes it back in batches of
        /// numberOfItem.
        /// </summary>
        Guid Push(IArItem arItem, ArItemUseCase useCase);
        AdresseRegisterItemEntity Save(IArItem arItem);
        /// <summary>
        /// numberOfItem caps how many items are returned in one batch.
        /// </summary>
        IList<IArItemLocal> GetItems(ArItemUseCase useCase, int numberOfItem);

        /// <summary>
        /// Creates unsaved DeliveryAgentLocal.
        /// </summary>
        IDeliveryAgentLocal CreateDeliveryAgent(AdresseRegisterItemEntity arItemEntity);

        /// <summary>
        /// The HER id is passed as a string here; GetDetails in the address register service takes
        /// an int.
        /// </summary>
        IDeliveryAgent GetDeliveryAgentByHerId(string herId);
    }
}
