namespace FM.Core.Businesslogic.Resept
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M1.V2013_10_08;

    /// <summary>
    /// Whether individual reimbursement has been applied for (the prescription's SoktIndividRefusjon, ReseptGenerator and
    /// WcfPatientService): the patient has a Helfo application that did not fail for the same medication under the same
    /// reimbursement basis.
    /// </summary>
    public class CheckForIndividuellRefusjon : ICheckForIndividuellRefusjon
    {
        /// <summary>
        /// The medication is matched as the application names it: the free-text medication, the preparation, the brand, for a
        /// package or an active ingredient product its ATC code, for goods the product group. Null without the patient's
        /// applications.
        /// </summary>
        public bool? IsSoktIndividRefusjon(ReseptDokLegemiddel legemiddelDok, ReseptDokHandelsvare handelsvareDok, CodedValue refusionshjemmel, Guid? freeTextMedicationId, Guid? preparationId, IList<HelfoApplication> helfoApplications)
        {
            if (helfoApplications == null)
            {
                return null;
            }

            var forskrivning = legemiddelDok?.Forskrivning;
            var merkevareId = forskrivning?.LegemiddelMerkevare?.Id;
            var atc = forskrivning?.Legemiddelpakning?.Atc?.V ?? forskrivning?.LegemiddelVirkestoff?.Atc?.V;
            var productGroup = handelsvareDok?.ProdGruppe?.V;

            return helfoApplications.Select(application => application?.ApplicationInfo).Any(info => info != null && info.IsFailed != true
                && (refusionshjemmel?.V == null || info.RefHjemmel?.V == null || info.RefHjemmel.V == refusionshjemmel.V)
                && (freeTextMedicationId.HasValue ? info.FreeTextMedicationId == freeTextMedicationId
                    : preparationId.HasValue ? info.PreparationId == preparationId
                    : merkevareId != null ? info.BrandNameId == merkevareId
                    : atc != null ? info.AtcCode == atc
                    : productGroup != null && info.ProductGroupId == productGroup));
        }
    }
}
