using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework.I18N;
using IList = System.Collections.Generic.IList<FM.Common.DataModel.Stds.CV>;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    /// <summary>
    /// A preparation (a mixture made to order, Legemiddelblanding) as the prescription form's
    /// prescribable item. It has no FEST package, brand or substance data: the amount is given in
    /// the preparation's own package size and unit, and its prescription group is the most
    /// restrictive one of its ingredients.
    /// </summary>
    public class S15Preparation : S15PrescribableItemBase, IS15PrescribableItem
    {
        private readonly Preparation preparation;
        private readonly Legemiddelblanding legemiddelblanding;

        public S15Preparation(Preparation preparation)
        {
            this.preparation = preparation;
            legemiddelblanding = preparation.Legemiddelblanding;
            VirkestoffList = (preparation.Items ?? new List<IPreparationItem>()).Where(x => x.IsActiveIngredient).Select(x => x.Name).ToList();
        }

        public S15Preparation(Legemiddelblanding legemiddelblanding)
        {
            this.legemiddelblanding = legemiddelblanding;
        }

        public string Id => PreparationId?.ToString();

        public string MedicationDescriptionString => preparation != null ? preparation.FullName : legemiddelblanding?.Navn;

        /// <summary>
        /// A preparation has no ATC code of its own.
        /// </summary>
        public string Atc => string.Empty;

        public string AntallMengdeFieldName => I18NProperties.Instance.S15MengdeFieldName;

        public string PakningEnhetFieldName => I18NProperties.Instance.S15EnhetFieldName;

        /// <summary>
        /// Only the empty "no choice" entry: a preparation has no FEST short doses.
        /// </summary>
        public IList KortdoseList => new List<CV> { new CV() };

        public IList ForholdsRegelVedInntakList => new List<CV> { new CV() };

        public IPrescribableObject PrescribableObject => legemiddelblanding;

        public string RefLegemiddelMerkevareAsAggregate => string.Empty;

        public IEnumerable<string> RefLegemiddelMerkevareAsList => new List<string> { string.Empty };

        public int PackageInformationCount => 0;

        public IList<Pakningsinfo> PackageInfo => new List<Pakningsinfo>();

        public IEnumerable<string> ActiveIngredientWithStrengthIds => new List<string>();

        public IEnumerable<string> RefusjonsGruppeId => new List<string>();

        public bool IsLegemiddelPakning => false;

        public bool IsLegemiddelMerkevare => false;

        public bool IsLegemiddelVirkestoff => false;

        /// <summary>
        /// The most restrictive prescription group of the ingredients (A before B before C).
        /// </summary>
        public string Reseptgruppe => preparation?.Items?.Where(x => x.ReseptGruppe != null).Select(x => x.ReseptGruppe.V).OrderBy(x => x).FirstOrDefault();

        public CodedValue LegemiddelformKort => preparation?.Form;

        public bool RequiresDrugAuthorization => false;

        public bool SendDrugAuthorizationDirectlyToSlv => false;

        public AdministreringLegemiddel MedicineAdministration { get; set; }

        public bool IsOpioidApplication => false;

        public ILegemiddel Legemiddel => null;

        public bool IsFreeTextMedication => false;

        public Guid? FreeTextMedicationId => null;

        public bool IsPreparation => true;

        public Guid? PreparationId => preparation?.Id ?? legemiddelblanding?.Id;

        public string FestId { get; set; }

        public double? PackageSize => preparation?.PackageSize;

        public string PackageUnit => preparation?.PackageUnit;

        public CodedValue DoseUnit { get; set; }
    }
}
