/*
 * Returns OppfHandelsvare records by their own id, all records for a product id, or one record for
 * a product id.
 */
using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    public interface IHandelsvareRepository
    {
        OppfHandelsvare GetOppfHandelsvareById(string oppfId);

        IEnumerable<OppfHandelsvare> GetAllOppfHandelsvareByProduct(string productId);

        OppfHandelsvare GetActiveOrLatestInactiveHandelsvareByProductId(string productId);
    }
}
