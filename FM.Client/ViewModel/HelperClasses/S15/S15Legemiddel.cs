/*
 * Adapts one ILegemiddel medicine for the prescription views, exposing its data through
 * IS15PrescribableItem. Most values are read from the wrapped medicine on each get, and many
 * depend on its concrete type. A Legemiddelpakning package supplies package info and merkevare
 * refs, a LegemiddelVirkestoff supplies active ingredient ids, and a LegemiddelMerkevare supplies
 * its own id. The preparation and package size members return fixed values. Only a package's
 * administration data is held locally; for other kinds of medicine it comes from the medicine
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework.I18N;
using CodingSystems = FM.Common.DataModel.CodingSystems;
using IList = System.Collections.Generic.IList<FM.Common.DataModel.Stds.CV>;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public class S15Legemiddel : S15PrescribableItemBase, IS15PrescribableItem
    {
        /// <summary>
        /// Set by both constructors and never replaced, so every property reflects this one
        /// medicine.
        /// </summary>
        private readonly ILegemiddel legemiddel;
        /// <summary>
        /// Read and written only when the medicine is a package; otherwise MedicineAdministration
        /// goes to the medicine's own data.
        /// </summary>
        private AdministreringLegemiddel medicineAdministration;

        public bool IsLegemiddelPakning { get { return legemiddel is Legemiddelpakning; } }
        /// <summary>
        /// A LegemiddelMerkevare carrying a free-text id is not treated as merkevare, which also
        /// changes what the two RefLegemiddelMerkevare properties return.
        /// </summary>
        public bool IsLegemiddelMerkevare { get { return legemiddel is LegemiddelMerkevare && !IsFreeTextMedication; } }
        public bool IsLegemiddelVirkestoff { get { return legemiddel is LegemiddelVirkestoff; } }
        public string Id { get { return legemiddel.Id; } }
        public string MedicationDescriptionString { get { return legemiddel.NavnFormStyrke; } }
        public string Atc { get { return legemiddel.Atc; } }
        public string AntallMengdeFieldName { get { return legemiddel is Legemiddelpakning ? I18NProperties.Instance.S15AntallFieldName : I18NProperties.Instance.S15MengdeFieldName; } }

        public IList KortdoseList
        {
            get
            {
                // A copy of the administration data's list, so the medicine's own list is left as it is.
                var list = legemiddel.AdministreringLegemiddel == null ? new List<CV>() : new List<CV>(legemiddel.AdministreringLegemiddel.Kortdose);
                // A new, empty CV goes first, so with two short doses the list holds three
                // entries, and index 0 is the empty one.
                list.Insert(0, new CV());
                return list;
            }
        }

        public IList ForholdsRegelVedInntakList
        {
            get
            {
                // Same pattern as KortdoseList: a copy of the precaution list with an empty CV at
                // index 0, or only that empty CV when there is no administration data.
                var list = legemiddel.AdministreringLegemiddel == null ? new List<CV>() : new List<CV>(legemiddel.AdministreringLegemiddel.ForhandsregelInntak);
                list.Insert(0, new CV());
                return list;
            }
        }

        public IPrescribableObject PrescribableObject { get { return legemiddel; } }
        public string PakningEnhetFieldName { get { return legemiddel is Legemiddelpakning ? I18NProperties.Instance.S15PakningFieldName : I18NProperties.Instance.S15EnhetFieldName; } }
        public string RefLegemiddelMerkevareAsAggregate
        {
            get
            {
                // Refs are joined with no separator, so "A" and "B" give "AB"; an empty
                // Pakningsinfo gives string.Empty because of the seed.
                if (IsLegemiddelPakning)
                    return ((Legemiddelpakning)legemiddel).Pakningsinfo.Aggregate(string.Empty, (current, pakningsinfo) => current + pakningsinfo.RefLegemiddelMerkevare);

                return IsLegemiddelMerkevare ? legemiddel.Id : string.Empty;
            }
        }

        public IEnumerable<string> RefLegemiddelMerkevareAsList
        {
            get
            {
                if (IsLegemiddelPakning)
                    return ((Legemiddelpakning)legemiddel).Pakningsinfo.Select(x => x.RefLegemiddelMerkevare);

                // A medicine that is neither package nor merkevare yields a list holding one empty
                // string, not an empty list.
                return !IsLegemiddelMerkevare ? new List<string> { string.Empty } : new List<string> { legemiddel.Id };
            }
        }

        public int PackageInformationCount
        {
            get { return IsLegemiddelPakning ? ((Legemiddelpakning)legemiddel).Pakningsinfo.Count : 0; }
        }

        public IList<Pakningsinfo> PackageInfo
        {
            get
            {
                return IsLegemiddelPakning ? ((Legemiddelpakning)legemiddel).Pakningsinfo : new List<Pakningsinfo>();
            }
        }

        public IEnumerable<string> ActiveIngredientWithStrengthIds
        {
            get
            {
                // Ids keep the order of SortertVirkestoffMedStyrke; non-virkestoff medicines give
                // an empty list.
                return !IsLegemiddelVirkestoff ? new List<string>() : ((LegemiddelVirkestoff)legemiddel).SortertVirkestoffMedStyrke.Select(x => x.RefVirkestoffMedStyrke);
            }
        }

        public IEnumerable<string> RefusjonsGruppeId
        {
            get
            {
                // Flattens the group refs of every refusjon entry into one sequence; no refusjon
                // data gives an empty list.
                return legemiddel.Refusjon == null ? new List<string>() : legemiddel.Refusjon.SelectMany(x => x.RefRefusjonsgruppe);
            }
        }

        public string Reseptgruppe
        {
            get { return legemiddel.ReseptGruppe; }
        }

        public CodedValue LegemiddelformKort { get { return legemiddel.LegemiddelformKort; } }

        public bool RequiresDrugAuthorization
        {
            // True for both MustApply and PharmacyDecides, while
            // SendDrugAuthorizationDirectlyToSlv below is true only for MustApply.
            get { return legemiddel.SoknadsTypeSlv != null && (legemiddel.SoknadsTypeSlv == CodingSystems.Soknadstype.MustApply || legemiddel.SoknadsTypeSlv == CodingSystems.Soknadstype.PharmacyDecides); }
        }

        public bool SendDrugAuthorizationDirectlyToSlv
        {
            get { return legemiddel.SoknadsTypeSlv != null && legemiddel.SoknadsTypeSlv == CodingSystems.Soknadstype.MustApply; }
        }

        public AdministreringLegemiddel MedicineAdministration
        {
            // For packages the getter returns what the setter stored, which starts as null; for
            // other medicines the setter does nothing.
            get { return IsLegemiddelPakning ? medicineAdministration : legemiddel.AdministreringLegemiddel; }
            set
            {
                if (IsLegemiddelPakning)
                    medicineAdministration = value;
            }
        }

        public bool IsOpioidApplication { get { return legemiddel.OpioidSoknad.GetValueOrDefault(false); } }
        public ILegemiddel Legemiddel { get { return legemiddel; } }

        public bool IsFreeTextMedication
        {
            get { return FreeTextMedicationId.HasValue; }
        }
        public Guid? FreeTextMedicationId { get; private set; }

        public bool IsPreparation
        {
            get { return false; }
        }

        public Guid? PreparationId
        {
            get { return null; }
        }

        public string FestId { get; set; }

        /// <summary>
        /// Explicit interface member, reachable only through IS15PrescribableItem, and it always
        /// returns 0.
        /// </summary>
        double? IS15PrescribableItem.PackageSize
        {
            get { return 0; }
        }
        public string PackageUnit
        {
            get { return null; }
        }
        public CodedValue DoseUnit { get; set; }
        public Uri SpcLink { get; private set; }

        public S15Legemiddel(ILegemiddel legemiddel, string festId, Guid? freeTextMedicationId = null)
        {
            this.legemiddel = legemiddel;
            FestId = festId;
            medicineAdministration = null;
            FreeTextMedicationId = freeTextMedicationId;
        }

        /// <summary>
        /// FestId comes from the oppf entry, while FreeTextMedicationId stays null, so this item
        /// never counts as free text.
        /// </summary>
        public S15Legemiddel(IOppfLegemiddel oppfLegemiddel)
        {
            legemiddel = oppfLegemiddel.Legemiddel;
            FestId = oppfLegemiddel.FestId;
        }
    }
}
