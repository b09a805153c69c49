/*
 * Gives a common view of an item that can be prescribed, whether a package, branded product,
 * generic, free-text medication or preparation. It covers identity and description, Atc, package
 * data, dose and intake lists, references and refusjon group ids, drug authorization flags, and
 * the underlying IPrescribableObject and ILegemiddel.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public interface IS15PrescribableItem
    {
        /// <summary>
        /// Id is separate from FestId, which is further down and can also be set.
        /// </summary>
        string Id { get; }
        string MedicationDescriptionString { get; }
        string Atc { get; }
        string AntallMengdeFieldName { get; }
        string PakningEnhetFieldName { get; }
        IList<CV> KortdoseList { get; }
        IList<CV> ForholdsRegelVedInntakList { get; }
        IPrescribableObject PrescribableObject { get; }
        /// <summary>
        /// The same references are exposed as one aggregate string and as a list.
        /// </summary>
        string RefLegemiddelMerkevareAsAggregate { get; }
        IEnumerable<string> RefLegemiddelMerkevareAsList { get; }
        int PackageInformationCount { get; }
        IList<Pakningsinfo> PackageInfo { get; }
        IEnumerable<string> ActiveIngredientWithStrengthIds { get; }
        IEnumerable<string> RefusjonsGruppeId { get; }
        /// <summary>
        /// Three flags for the FEST kinds; free-text and preparation items have their own flags
        /// further down.
        /// </summary>
        bool IsLegemiddelPakning { get; }
        bool IsLegemiddelMerkevare { get; }
        bool IsLegemiddelVirkestoff { get; }
        string Reseptgruppe { get;}
        CodedValue LegemiddelformKort { get; }
        bool RequiresDrugAuthorization { get; }
        bool SendDrugAuthorizationDirectlyToSlv { get; }
        /// <summary>
        /// VirkestoffList can be set, while its short and tooltip forms are read-only.
        /// </summary>
        IEnumerable<string> VirkestoffList { get; set; }
        IEnumerable<string> VirkestoffListShort { get; }
        string VirkestoffListTooltip { get; }
        AdministreringLegemiddel MedicineAdministration { get; set; }
        bool IsOpioidApplication { get; }
        ILegemiddel Legemiddel { get; }
        bool IsFreeTextMedication { get; }
        /// <summary>
        /// The free-text and preparation ids are nullable Guids, unlike the string Id.
        /// </summary>
        System.Guid? FreeTextMedicationId { get; }
        bool IsPreparation { get; }
        System.Guid? PreparationId { get; }
        string FestId { get; set; }
        /// <summary>
        /// Nullable, so code using it must handle a missing size.
        /// </summary>
        double? PackageSize { get; }
        string PackageUnit { get; }

        /// <summary>
        /// Определяет единицу измерения дозировки.
        /// </summary>
        CodedValue DoseUnit { get; set; }
    }
}
