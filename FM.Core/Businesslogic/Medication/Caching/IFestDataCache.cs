/*
 * Cache over FEST medication data. It gives whole lists of merkevare, pakning,
 * legemiddelvirkestoff and virkestoff records, and single lookups by id or by product id. It also
 * offers merkevare by sorted virkestoff-with-strength key, vilkar and virkestoff-with-strength by
 * id, and the kortdose code set. PopulateAll acts on the cache as a whole.
 */
using System.Collections.Generic;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Businesslogic.Medication.Caching
{
    public interface IFestDataCache
    {
        IEnumerable<OppfLegemiddelMerkevare> GetAllLegemiddelMerkevare();

        IEnumerable<OppfLegemiddelpakning> GetAllLegemiddelpakning();

        IEnumerable<OppfLegemiddelVirkestoff> GetAllLegemiddelVirkestoff();

        IEnumerable<OppfVirkestoff> GetAllVirkestoff();

        LegemiddelMerkevare GetLegemiddelMerkevareById(string id);

        IEnumerable<LegemiddelMerkevare> GetLegemiddelMerkevareBySortertVirkestoffMedStyrkeKey(string svsmsKey);

        Legemiddelpakning GetLegemiddelpakningByProductId(string productId);

        LegemiddelVirkestoff GetLegemiddelVirkestoffById(string id);

        Virkestoff GetVirkestoffById(string id);

        VirkestoffMedStyrke GetVirkestoffMedStyrkeById(string id);

        Vilkar GetVilkarById(string id);

        OppfKodeverk GetKortdoseKodeverk();

        void PopulateAll();
    }
}
