namespace FM.Core.Businesslogic.Medication
{
    using FM.Common.DataModel.M1.V2013_10_08;
    using FM.Core.Repositories;

    using Xml.Schema.Linq;

    using Forskrivning = FM.Common.DataModel.Forskrivning.V2013_10_08;

    /// <summary>
    /// A prescription's medication part with its medication (brand, package or active ingredient product) as FEST holds
    /// it now (ReseptGenerator, when a prescription is made from a delivery).
    /// </summary>
    public class MedicationInformationHelper : IMedicationInformationHelper
    {
        private readonly ILegemiddelRepository legemiddelRepository;

        public MedicationInformationHelper(ILegemiddelRepository legemiddelRepository)
        {
            this.legemiddelRepository = legemiddelRepository;
        }

        /// <summary>
        /// A copy of the part with FEST's current record of its medication; null when the part names no brand, package or
        /// active ingredient product, or FEST holds none of that id (the caller then copies the part as it stands).
        /// </summary>
        public ReseptDokLegemiddel UpdateMedicationInformationWithFestData(ReseptDokLegemiddel delivery)
        {
            var forskrivning = delivery?.Forskrivning;
            if (forskrivning == null)
            {
                return null;
            }

            var copy = (ReseptDokLegemiddel)((XTypedElement)delivery).Clone();
            if (forskrivning.LegemiddelMerkevare != null)
            {
                var fest = this.legemiddelRepository.GetLegemiddelMerkevare(forskrivning.LegemiddelMerkevare.Id)?.LegemiddelMerkevare;
                if (fest == null)
                {
                    return null;
                }

                copy.Forskrivning.LegemiddelMerkevare = (Forskrivning.LegemiddelMerkevare)((XTypedElement)fest).Clone();
                return copy;
            }

            if (forskrivning.Legemiddelpakning != null)
            {
                var fest = this.legemiddelRepository.GetLegemiddelpakning(forskrivning.Legemiddelpakning.Varenr)?.Legemiddelpakning;
                if (fest == null)
                {
                    return null;
                }

                copy.Forskrivning.Legemiddelpakning = (Forskrivning.Legemiddelpakning)((XTypedElement)fest).Clone();
                return copy;
            }

            if (forskrivning.LegemiddelVirkestoff != null)
            {
                var fest = this.legemiddelRepository.GetLegemiddelVirkestoff(forskrivning.LegemiddelVirkestoff.Id)?.LegemiddelVirkestoff;
                if (fest == null)
                {
                    return null;
                }

                copy.Forskrivning.LegemiddelVirkestoff = (Forskrivning.LegemiddelVirkestoff)((XTypedElement)fest).Clone();
                return copy;
            }

            return null;
        }
    }
}
