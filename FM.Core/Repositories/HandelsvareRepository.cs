using System.Collections.Generic;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The catalogue's trade goods (OppfHandelsvare), read through the catalogue record store like the other
    /// catalogue repositories (VirkestoffRepository, RefusjonRepository): by record id, or by product number
    /// through the ProductId link.
    /// </summary>
    public class HandelsvareRepository : FestEntityRepositoryBase, IHandelsvareRepository
    {
        private readonly IFestRecordRepository<OppfHandelsvare> handelsvareLinkRepository;

        public HandelsvareRepository(IFestRecordRepository<OppfHandelsvare> handelsvareLinkRepository)
        {
            this.handelsvareLinkRepository = handelsvareLinkRepository;
        }

        /// <summary>
        /// The active record with this id, else an inactive one; null when there is none.
        /// </summary>
        public OppfHandelsvare GetOppfHandelsvareById(string oppfId)
        {
            return handelsvareLinkRepository.Get(oppfId);
        }

        /// <summary>
        /// Every record of the product, active or not.
        /// </summary>
        public IEnumerable<OppfHandelsvare> GetAllOppfHandelsvareByProduct(string productId)
        {
            return handelsvareLinkRepository.Get(OppfHandelsvareLinks.ProductId, productId);
        }

        /// <summary>
        /// The product's active record, else its newest inactive one; null when the product is unknown.
        /// </summary>
        public OppfHandelsvare GetActiveOrLatestInactiveHandelsvareByProductId(string productId)
        {
            return GetActiveOrNewestInactive(GetAllOppfHandelsvareByProduct(productId));
        }
    }
}
