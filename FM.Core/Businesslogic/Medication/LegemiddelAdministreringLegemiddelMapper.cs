using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    /// <summary>
    /// Finds the AdministreringLegemiddel for a brand, a package or an active substance.
    /// </summary>
    public class LegemiddelAdministreringLegemiddelMapper : ILegemiddelAdministreringLegemiddelMapper
    {
        private readonly ILegemiddelMapper legemiddelMapper;

        public LegemiddelAdministreringLegemiddelMapper(ILegemiddelMapper legemiddelMapper)
        {
            this.legemiddelMapper = legemiddelMapper;
        }

        public AdministreringLegemiddel GetAdministreringLegemiddelForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare)
        {
            return legemiddelMerkevare.AdministreringLegemiddel;
        }

        /// <summary>
        /// A package may map to several brands; the value is returned only when at most one of them
        /// has it, otherwise null. Example: brands with values [null, A] give A; [A, B] give null.
        /// </summary>
        public AdministreringLegemiddel GetAdministreringLegemiddelForLegemiddelpakning(Legemiddelpakning legemiddelpakning)
        {
            // Trade item package uses Trade item brand to determine the administreringLegemiddel but can have multiple Trade Item Brands
            AdministreringLegemiddel administreringLegemiddel = null;
            foreach (var legemiddelMerkevare in legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(legemiddelpakning, false))
            {
                // A later brand with a null value keeps the earlier non-null one,
                // e.g. [A, null] gives A.
                if (administreringLegemiddel != null && legemiddelMerkevare.LegemiddelMerkevare.AdministreringLegemiddel != null)
                {
                    // If we have 2 different legemiddelMerkevare and they both have administreringLegemiddel, we return null as we don't
                    // know which one to choose...
                    return null;
                }
                administreringLegemiddel = legemiddelMerkevare.LegemiddelMerkevare.AdministreringLegemiddel ?? administreringLegemiddel;
            }
            return administreringLegemiddel;
        }

        public AdministreringLegemiddel GetAdministreringLegemiddelForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff)
        {
            return legemiddelVirkestoff.AdministreringLegemiddel;
        }
    }
}
