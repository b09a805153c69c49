using System;
using FM.Common.DataModel;
using FM.Core.Repositories.Impl;
namespace FM.Core.Repositories
{
    /// <summary>
    /// Repository implementation that defines a set operations for managing persistent
    /// Delivery Agent objects.
    /// </summary>
    public partial class DeliveryAgentRepository : IDeliveryAgentRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IAddressRegisterItemRepository arRepository;

        /// <summary>
        /// Creates a new instance of the <see cref="DeliveryAgentRepository"/> with the specified <see cref="IDataContextProvider"/> and
        /// the specified instance of an <see cref="IAddressRegisterItemRepository"/>.
        /// </summary>
        /// <param name="dataContextProvider">
        /// An instance of an <see cref="IDataContextProvider"/> that provides access to the persistent data store.
        /// </param>
        /// <param name="arRepository">Repository used to access and store HER adresseRegister entries.</param>
        public DeliveryAgentRepository(IDataContextProvider dataContextProvider, IAddressRegisterItemRepository arRepository)
        {
           
            this.dataContextProvider = dataContextProvider;
            this.arRepository = arRepository;
        }

        /// <summary>
        /// Saves the specified delivery agent.
        /// </summary>
        /// <param name="deliveryAgent">The <see cref="IDeliveryAgent"/> instance to be saved.</param>
        /// <returns>The <see cref="Guid"/> of the saved delivery agent.</returns>
        /// <exception cref="Exceptions.ArgumentFaultException">Thrown if no delivery agent is supplied.</exception>
        public Guid Save(IDeliveryAgent deliveryAgent)
        {
            if (deliveryAgent == null)
            {
                throw new Exceptions.ArgumentFaultException("Cannot save delivery agent since no delivery agent has been supplied.");
            }
            
            // Delivery agents have no table of their own. They are persisted as address register
            // entries, and the Id of the saved register item is returned.
            var createdDeliveryAgent = this.arRepository.Save(deliveryAgent);
            return createdDeliveryAgent.Id;
        }
        
        /// <summary>
        /// Lookup is delegated entirely to the address register repository. Behaviour for null or
        /// unknown HER ids is whatever that repository does.
        /// </summary>
        public IDeliveryAgent GetDeliveryAgentByHerId(string herId)
        {
            return this.arRepository.GetDeliveryAgentByHerId(herId);
        }
        
        /// <summary>
        /// Conversion from a register entity is delegated to the address register repository.
        /// </summary>
        private IDeliveryAgentLocal ToDeliveryAgent(AdresseRegisterItemEntity deliveryAgent)
        {
            return arRepository.CreateDeliveryAgent(deliveryAgent);
        }
    }
}
