/*
 * Answers medication lookups for a prescribing client. Each request arrives as a prescribable item
 * in XML, or as an id, item number or Guid, and most methods convert the XML into a typed object
 * first. They then branch on whether it is a brand (LegemiddelMerkevare), a package
 * (Legemiddelpakning), a substance-level item (LegemiddelVirkestoff) or a mixture
 * (Legemiddelblanding). Records are resolved through FEST-style repositories and mappers, and
 * results come back mostly as the records' untyped XML elements or as coded values.
 * LoadDataForInitializingS15 combines most of the other lookups into one response, and the
 * validity-duration helpers pick the shortest matching prescription validity.
 */
namespace FM.Core.AppServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Common.DataModel.Stds;
    using FM.Core.Businesslogic.Medication;
    using FM.Core.Exceptions;
    using FM.Core.Repositories;

    /// <summary>
    /// Holds no mutable state: every field is a readonly dependency set once in the constructor, so
    /// calls do not affect one another through this object. Many public methods return null or an
    /// empty list rather than throwing when a lookup finds nothing, and callers should expect both
    /// outcomes.
    /// </summary>
    public class WcfMedicationService : IWcfMedicationService
    {
        /// <summary>
        /// The three generic record repositories are queried by a field-name string plus a value,
        /// such as "Id", "RefLegemiddelMerkevare", "SortertVirkestoffMedStyrkeId" or "ProductId".
        /// The name must match what the repository recognises, so renaming one of these literals
        /// changes which records are found.
        /// </summary>
        private readonly IFestRecordRepository<OppfLegemiddelMerkevare> oppfLegemiddelMerkevareLinkRepository;
        private readonly IFestRecordRepository<OppfLegemiddelVirkestoff> oppfLegemiddelVirkestoffLinkRepository;
        private readonly IFestRecordRepository<OppfLegemiddelpakning> oppfLegemiddelPakningRepository;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly ILegemiddelMapper legemiddelMapper;
        private readonly IFreeTextMedicationHandler freeTextMedicationHandler;
        private readonly IPreparationRepository preparationRepository;
        private readonly ILegemiddelBruksomradeMapper legemiddelBruksomradeMapper;
        private readonly IWcfMappingService mappingService;
        private readonly IConvertPrescribableItem convertPrescribableItem;
        private readonly IKortdoseRepository kortdoseRepository;
        private readonly IDosingHelper dosingHelper;
        private readonly ICodingSystems codingSystems;

        /// <summary>
        /// Stores each dependency as given, with no null checks. A missing dependency only shows up
        /// when a method that uses it is called.
        /// </summary>
        public WcfMedicationService(
            IFestRecordRepository<OppfLegemiddelMerkevare> oppfLegemiddelMerkevareLinkRepository,
            IFestRecordRepository<OppfLegemiddelVirkestoff> oppfLegemiddelVirkestoffLinkRepository,
            IFestRecordRepository<OppfLegemiddelpakning> oppfLegemiddelPakningRepository,
            ILegemiddelRepository legemiddelRepository,
            IVirkestoffRepository virkestoffRepository,
            ILegemiddelMapper legemiddelMapper,
            IFreeTextMedicationHandler freeTextMedicationHandler,
            IPreparationRepository preparationRepository,
            ILegemiddelBruksomradeMapper legemiddelBruksomradeMapper,
            IWcfMappingService mappingService,
            IConvertPrescribableItem convertPrescribableItem,
            IKortdoseRepository kortdoseRepository,
            IDosingHelper dosingHelper,
            ICodingSystems codingSystems)
        {
            this.oppfLegemiddelMerkevareLinkRepository = oppfLegemiddelMerkevareLinkRepository;
            this.preparationRepository = preparationRepository;
            this.legemiddelBruksomradeMapper = legemiddelBruksomradeMapper;
            this.mappingService = mappingService;
            this.convertPrescribableItem = convertPrescribableItem;
            this.kortdoseRepository = kortdoseRepository;
            this.dosingHelper = dosingHelper;
            this.codingSystems = codingSystems;
            this.freeTextMedicationHandler = freeTextMedicationHandler;
            this.legemiddelMapper = legemiddelMapper;
            this.legemiddelRepository = legemiddelRepository;
            this.virkestoffRepository = virkestoffRepository;
            this.oppfLegemiddelVirkestoffLinkRepository = oppfLegemiddelVirkestoffLinkRepository;
            this.oppfLegemiddelPakningRepository = oppfLegemiddelPakningRepository;
        }

        /// <summary>
        /// For each strength id, finds the brand links whose sorted strength id matches, then every
        /// package that references each brand, and collects the packing unit code (EnhetPakning.V)
        /// of every package-info entry. For example, packages with units A and A, B give A, B after
        /// the final Distinct. An empty id list gives an empty list.
        /// </summary>
        private IEnumerable<string> GetLogisticalUnitsByActiveIngredientIds(IEnumerable<string> ids)
        {
            var logisticalUnits = new List<string>();

            foreach (var virkestoffId in ids)
            {
                foreach (var oppfLegemiddelMerkevare in this.oppfLegemiddelMerkevareLinkRepository.Get("SortertVirkestoffMedStyrkeId", virkestoffId))
                {
                    foreach (var legemiddelPakningCollection in this.oppfLegemiddelPakningRepository.Get("RefLegemiddelMerkevare", oppfLegemiddelMerkevare.LegemiddelMerkevare.Id))
                    {
                        logisticalUnits.AddRange(legemiddelPakningCollection.Legemiddelpakning.Pakningsinfo.Select(packageInfo => packageInfo.EnhetPakning.V));
                    }
                }
            }

            return logisticalUnits.Distinct().ToList();
        }

        /// <summary>
        /// Resolves units through the mapper's brands first and uses the strength-id path only when
        /// that yields nothing. A null substance-level item returns an empty list without touching
        /// any repository.
        /// </summary>
        private IEnumerable<string> GetLogisticalUnitsByActiveIngredient(LegemiddelVirkestoff virkestoff)
        {
            var logisticalUnits = new List<string>();

            if (virkestoff != null)
            {
                foreach (var oppfLegemiddelMerkevare in this.legemiddelMapper.MapLegemiddelVirkestoffToLegemiddelMerkevare(virkestoff))
                {
                    foreach (var legemiddelPakningCollection in this.oppfLegemiddelPakningRepository.Get("RefLegemiddelMerkevare", oppfLegemiddelMerkevare.LegemiddelMerkevare.Id))
                    {
                        logisticalUnits.AddRange(legemiddelPakningCollection.Legemiddelpakning.Pakningsinfo.Select(packageInfo => packageInfo.EnhetPakning.V));
                    }
                }

                // The fallback runs only when the mapper path found no units at all, even if it
                // did find brands. A partial result from the mapper is never combined with the
                // strength-id path.
                if (!logisticalUnits.Any())
                {
                    // Keys the fallback on RefVirkestoffMedStyrke of each sorted strength entry,
                    // and these are matched against the brand link's SortertVirkestoffMedStyrkeId
                    // field.
                    var virkestoffIds = virkestoff.SortertVirkestoffMedStyrke.Select(x => x.RefVirkestoffMedStyrke).ToList();

                    logisticalUnits = this.GetLogisticalUnitsByActiveIngredientIds(virkestoffIds).Distinct().ToList();
                }
            }

            // The final Distinct is what removes duplicates on the mapper path; the fallback list
            // is already distinct.
            return logisticalUnits.Distinct().ToList();
        }

        /// <summary>
        /// A blank id skips the repository entirely, and a null repository result is replaced by an
        /// empty list, so callers never receive null.
        /// </summary>
        public IList<KortdoseAndDoseUnit> GetKortdosesForMedicationId(string id)
        {
            IList<KortdoseAndDoseUnit> kortdoses = null;
            if (!string.IsNullOrWhiteSpace(id))
            {
                kortdoses = this.kortdoseRepository.GetForMedication(id);
            }

            return kortdoses ?? new List<KortdoseAndDoseUnit>();
        }

        /// <summary>
        /// Guid.Empty counts as "no free-text medication" and gives an empty list without querying.
        /// </summary>
        public IList<KortdoseAndDoseUnit> GetKortdosesForFreetextMedicationId(Guid id)
        {
            IList<KortdoseAndDoseUnit> kortdoses = null;
            if (id != Guid.Empty)
            {
                kortdoses = this.kortdoseRepository.GetForFreetextMedication(id);
            }

            return kortdoses ?? new List<KortdoseAndDoseUnit>();
        }

        /// <summary>
        /// Same contract as the free-text variant: Guid.Empty or a null repository result both give
        /// an empty list.
        /// </summary>
        public IList<KortdoseAndDoseUnit> GetKortdosesForPreparationId(Guid id)
        {
            IList<KortdoseAndDoseUnit> kortdoses = null;
            if (id != Guid.Empty)
            {
                kortdoses = this.kortdoseRepository.GetForPreparation(id);
            }

            return kortdoses ?? new List<KortdoseAndDoseUnit>();
        }

        /// <summary>
        /// Passes straight through, so the result can be null when no short dose matches the value
        /// and unit, as the filtering in GetKortdoseList relies on.
        /// </summary>
        public KortdoseAndDoseUnit GetKortdose(string kortdoseValue, CodedValue doseUnit)
        {
            return this.kortdoseRepository.GetKortdose(kortdoseValue, doseUnit);
        }

        public IList<KortdoseAndDoseUnit> GetKortdoseList(List<string> kortdoseValues, CodedValue doseUnit)
        {
            // Looks up each value separately with the same dose unit, drops values with no match
            // and keeps the input order. A null list makes the LINQ Select throw
            // ArgumentNullException.
            return kortdoseValues.Select(kortdoseValue => this.kortdoseRepository.GetKortdose(kortdoseValue, doseUnit)).Where(v => v != null).ToList();
        }

        /// <summary>
        /// Returns null when the converted item is none of the three handled types or when its
        /// backing record cannot be found.
        /// </summary>
        public CodedValue GetDosingUnit(XElement prescribableItem)
        {
            CodedValue ret = null;
            IPrescribableObject legemiddel = this.convertPrescribableItem.Convert(prescribableItem);

            if (legemiddel is LegemiddelMerkevare)
            {
                LegemiddelMerkevare lm = (LegemiddelMerkevare)legemiddel;

                // A blank brand id skips the lookup, and the result stays null.
                if (!string.IsNullOrWhiteSpace(lm.Id))
                {
                    OppfLegemiddelMerkevare plm = this.legemiddelRepository.GetLegemiddelMerkevare(lm.Id);
                    if (plm != null)
                    {
                        ret = this.dosingHelper.GetDosingUnitCodedValue(plm.LegemiddelMerkevare.AdministreringLegemiddel);
                    }
                }
            }
            else if (legemiddel is Legemiddelpakning)
            {
                OppfLegemiddelMerkevare plm = null;
                Legemiddelpakning lp = (Legemiddelpakning)legemiddel;
                // A package with no package-info entries but with an item number is resolved
                // through the item number, and the first brand found is used. Exactly one entry is
                // followed directly to its brand. With two or more entries no brand is chosen.
                if ((lp.Pakningsinfo).Count == 0 && !string.IsNullOrWhiteSpace(lp.Varenr))
                {
                    // Any further brands returned for the item number are ignored.
                    plm = (OppfLegemiddelMerkevare)this.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(lp.Varenr).FirstOrDefault();
                }
                else if ((lp.Pakningsinfo).Count == 1)
                {
                    var refLegemiddelMerkevareId = lp.Pakningsinfo[0].RefLegemiddelMerkevare;
                    plm = this.oppfLegemiddelMerkevareLinkRepository.GetSingle("Id", refLegemiddelMerkevareId);
                }

                if (plm != null)
                {
                    ret = this.dosingHelper.GetDosingUnitCodedValue(plm.LegemiddelMerkevare.AdministreringLegemiddel);
                }
                else if (lp.PakningsinfoResept != null && lp.PakningsinfoResept.Count == 1)
                {
                    ret = lp.PakningsinfoResept[0].EnhetPakning;
                }
            }
            else if (legemiddel is LegemiddelVirkestoff)
            {
                LegemiddelVirkestoff lv = (LegemiddelVirkestoff)legemiddel;
                // Unlike the brand branch, the id is not checked for blank before the lookup.
                OppfLegemiddelVirkestoff plv = this.legemiddelRepository.GetLegemiddelVirkestoff(lv.Id);
                if (plv != null)
                {
                    ret = this.dosingHelper.GetDosingUnitCodedValue(plv.LegemiddelVirkestoff.AdministreringLegemiddel);
                }
            }

            return ret;
        }

        public Tuple<IList<string>, IList<string>> DoLegemiddelMerkevareIdsExist(IList<string> legemiddelMerkevareIds)
        {
            // Hands the id list to the repository unchanged; the meaning of the two lists in the
            // tuple comes from the repository.
            return this.legemiddelRepository.Exists(legemiddelMerkevareIds);
        }

        public FreeTextMedication GetFreeTextMedication(Guid freeTextMedId)
        {
            return this.freeTextMedicationHandler.LoadFreeTextMedication(freeTextMedId);
        }

        /// <summary>
        /// Returns null when the brand id is unknown. Otherwise it uses the brand's own SPC link,
        /// or the first link found among the brand's mapped packages.
        /// </summary>
        public Uri GetSpcLinkForLegemiddelMerkevareId(string legmiddelMerkevareId)
        {
            Uri spcLink = null;
            OppfLegemiddelMerkevare oppfLegemiddelMerkevare = this.legemiddelRepository.GetLegemiddelMerkevare(legmiddelMerkevareId);
            if (oppfLegemiddelMerkevare != null)
            {
                spcLink = oppfLegemiddelMerkevare.Legemiddel.SpcLink;
                if (spcLink == null)
                {
                    // Packages without a link are skipped, so the first package that has one wins.
                    // If none has one, FirstOrDefault leaves the result null.
                    spcLink = this.legemiddelMapper.MapLegemiddelMerkevareToLegemiddelpakning(oppfLegemiddelMerkevare.LegemiddelMerkevare).Where(package => package.Legemiddel.SpcLink != null).Select(package => package.Legemiddel.SpcLink).FirstOrDefault();
                }
            }

            return spcLink;
        }

        public Uri GetSpcLinkForLegemiddelPakningId(string legmiddelPakningId)
        {
            Uri spcLink = null;
            OppfLegemiddelpakning oppfLegemiddelpakning = this.legemiddelRepository.GetLegemiddelpakning(legmiddelPakningId);
            if (oppfLegemiddelpakning != null)
            {
                spcLink = oppfLegemiddelpakning.Legemiddel.SpcLink;
                if (spcLink == null)
                {
                    // The package's link takes priority. The brand fallback is used only when the
                    // package maps to exactly one brand, so with zero or several brands the result
                    // stays null.
                    List<OppfLegemiddelMerkevare> oppfLegemiddelMerkevare = this.legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(oppfLegemiddelpakning.Legemiddelpakning).ToList();
                    if (oppfLegemiddelMerkevare.Count == 1)
                    {
                        spcLink = oppfLegemiddelMerkevare.First().Legemiddel.SpcLink;
                    }
                }
            }

            return spcLink;
        }

        /// <summary>
        /// Substance-level items have no fallback: a missing link or an unknown id both give null.
        /// </summary>
        public Uri GetSpcLinkForLegemiddelVirkestoffId(string legmiddelVirkestoffId)
        {
            Uri spcLink = null;
            OppfLegemiddelVirkestoff oppfLegemiddelVirkestoff = this.legemiddelRepository.GetLegemiddelVirkestoff(legmiddelVirkestoffId);
            if (oppfLegemiddelVirkestoff != null)
            {
                spcLink = oppfLegemiddelVirkestoff.Legemiddel.SpcLink;
            }

            return spcLink;
        }

        /// <summary>
        /// Uses LegemiddelConverter rather than the injected converter. The `as` cast gives null
        /// for anything that is not ILegemiddel, which matches no branch and returns an empty list.
        /// </summary>
        public IList<string> GetLegemiddelBruksomrade(XElement medication)
        {
            var ret = new List<string>();
            ILegemiddel legemiddel = LegemiddelConverter.ConvertLegemiddel(medication) as ILegemiddel;

            if (legemiddel is LegemiddelMerkevare)
            {
                ret = this.legemiddelBruksomradeMapper.GetBruksomradeForLegemiddelMerkevareId(legemiddel.Id).ToList();
            }
            else if (legemiddel is Legemiddelpakning)
            {
                var leg = legemiddel as Legemiddelpakning;
                // Packages are keyed by their item number (Varenr); brands and substance-level
                // items use Id.
                ret = this.legemiddelBruksomradeMapper.GetBruksomradeForLegemiddelpakningId(leg.Varenr).ToList();
            }
            else if (legemiddel is LegemiddelVirkestoff)
            {
                ret = this.legemiddelBruksomradeMapper.GetBruksomradeForLegemiddelVirkestoffId(legemiddel.Id).ToList();
            }

            return ret;
        }

        /// <summary>
        /// Only brands and single-brand packages can yield precautions. Substance-level items,
        /// packages with other entry counts and unknown types all return null.
        /// </summary>
        public IList<CodedValue> GetLegemiddelForholdsRegelVedInntak(XElement medication)
        {
            IList<CV> forhold = null;
            var legemiddel = LegemiddelConverter.ConvertLegemiddel(medication) as ILegemiddel;
            if (legemiddel is LegemiddelMerkevare)
            {
                OppfLegemiddelMerkevare plm = this.legemiddelRepository.GetLegemiddelMerkevare(legemiddel.Id);
                forhold = this.GetForholdsRegelVedInntak(plm);
            }
            else if (legemiddel is Legemiddelpakning)
            {
                OppfLegemiddelpakning lp = this.legemiddelRepository.GetLegemiddelpakning(legemiddel.Id);

                // The null-conditional chain makes a missing package record, or a missing
                // package-info list, compare as not equal to 1, so those cases fall through to
                // null.
                if (lp?.Legemiddelpakning?.Pakningsinfo?.Count == 1)
                {
                    var refLegemiddelMerkevareId = lp.Legemiddelpakning.Pakningsinfo[0].RefLegemiddelMerkevare;
                    OppfLegemiddelMerkevare plm = this.oppfLegemiddelMerkevareLinkRepository.GetSingle("Id", refLegemiddelMerkevareId);
                    forhold = this.GetForholdsRegelVedInntak(plm);
                }
            }

            // Converts each CV to CodedValue; a null list stays null instead of becoming empty.
            return forhold?.Select(fr => (CodedValue)fr).ToList();
        }

        /// <summary>
        /// Builds the whole initialisation payload in one call. Validity durations and active
        /// ingredients are computed for any item type, and the remaining fields are filled by the
        /// branch matching the converted type. Fields a branch does not set keep the defaults
        /// declared above.
        /// </summary>
        public S15InitializationData LoadDataForInitializingS15(XElement prescribableObject, Guid? freetextMedicationId, Guid? preparationId, CsGenderEnum? patientGender)
        {
            IEnumerable<KortdoseAndDoseUnit> kortdoses = new List<KortdoseAndDoseUnit>();
            IList<string> bruksomrader = new List<string>();
            // Units start as the single default amount unit. They stay that way only when no
            // branch replaces them, for example for a preparation or an unrecognised item type.
            IList<string> units = new List<string> { this.codingSystems.PackageSizeUnit.DefaultAmountUnit.V }; // Amount default value;
            IList<CV> forholdsRegelVedInntak = null;
            IList<XElement> packageOptions = new List<XElement>();
            XElement merkevareOption = null;
            XElement legemiddelVirkestoff = null;
            CodedValue dosingUnit = null;

            IPrescribableObject legemiddel = this.convertPrescribableItem.Convert(prescribableObject);

            // prepare validity constraints in return object
            TimeSpan validDurationForFemale = this.GetDefaultValidDurationForPrescription(legemiddel, CsGenderEnum.Female);
            // Both genders are computed every time, and the client chooses between them.
            TimeSpan validDurationForMale = this.GetDefaultValidDurationForPrescription(legemiddel, CsGenderEnum.Male);

            // Ingredients are resolved independently of the dispatch below, using the item
            // together with the free-text and preparation ids.
            IEnumerable<OppfVirkestoff> activeIngredients = this.GetActiveIngredientsForMedication(legemiddel, freetextMedicationId, preparationId);

            if (legemiddel is LegemiddelMerkevare)
            {
                LegemiddelMerkevare lm = (LegemiddelMerkevare)legemiddel;

                // A blank brand id is harmless here because GetKortdosesForMedicationId returns an
                // empty list for it.
                kortdoses = this.GetKortdosesForMedicationId(lm.Id);
                bruksomrader = this.GetLegemiddelBruksomrade(lm.Untyped).ToList();
                // A brand with a real id uses catalogue data. A brand with a blank id stands for
                // free-text medication, whose units and short doses come from the free-text record
                // when its id is supplied.
                if (!string.IsNullOrWhiteSpace(lm.Id))
                {
                    OppfLegemiddelMerkevare plm = this.legemiddelRepository.GetLegemiddelMerkevare(lm.Id);
                    merkevareOption = plm?.Untyped;
                    // Units come from every package referencing this brand; if there are none,
                    // units becomes an empty list rather than the default.
                    IEnumerable<OppfLegemiddelpakning> lpc = this.oppfLegemiddelPakningRepository.Get("RefLegemiddelMerkevare", lm.Id);
                    units = this.GetUnitList(lpc);
                    forholdsRegelVedInntak = this.GetForholdsRegelVedInntak(plm);
                    if (plm != null)
                    {
                        dosingUnit = this.dosingHelper.GetDosingUnitCodedValue(plm.LegemiddelMerkevare.AdministreringLegemiddel);
                    }
                }
                else if (freetextMedicationId.HasValue)
                {
                    units = this.GetUnitList(freetextMedicationId.Value);
                    kortdoses = this.GetKortdosesForFreetextMedicationId(freetextMedicationId.Value);
                }

                // Package options come from the mapper whether or not the brand id was blank.
                packageOptions = this.legemiddelMapper.MapLegemiddelMerkevareToLegemiddelpakning(lm).Select(x => x.Untyped).ToList();
            }
            else if (legemiddel is Legemiddelpakning)
            {
                Legemiddelpakning lp = (Legemiddelpakning)legemiddel;

                // A package's item number serves as its medication id for short doses, and the
                // same number drives the alternative-package lookup.
                kortdoses = this.GetKortdosesForMedicationId(lp.Varenr);
                bruksomrader = this.GetLegemiddelBruksomrade(lp.Untyped).ToList();
                var alternativePackages = this.GetAlternativePackages(lp.Varenr).ToList();
                packageOptions = alternativePackages.Select(x => x.Untyped).ToList();

                // Brand data is filled in only when the package belongs to exactly one brand.
                // Otherwise units are cleared, so the client gets an empty list and not the
                // default amount unit.
                if ((lp.Pakningsinfo).Count == 1)
                {
                    var refLegemiddelMerkevareId = lp.Pakningsinfo[0].RefLegemiddelMerkevare;
                    OppfLegemiddelMerkevare plm = this.oppfLegemiddelMerkevareLinkRepository.GetSingle("Id", refLegemiddelMerkevareId);
                    merkevareOption = plm?.Untyped;
                    units = this.GetUnitList(alternativePackages);
                    forholdsRegelVedInntak = this.GetForholdsRegelVedInntak(plm);
                    if (plm != null)
                    {
                        dosingUnit = this.dosingHelper.GetDosingUnitCodedValue(plm.LegemiddelMerkevare.AdministreringLegemiddel);
                    }
                }
                else
                {
                    units.Clear();
                }
            }
            else if (legemiddel is LegemiddelVirkestoff)
            {
                LegemiddelVirkestoff lv = (LegemiddelVirkestoff)legemiddel;
                kortdoses = this.GetKortdosesForMedicationId(lv.Id);
                bruksomrader = this.GetLegemiddelBruksomrade(lv.Untyped).ToList();

                // The precaution list is never set for substance-level items, so it stays null in
                // the result.
                OppfLegemiddelVirkestoff lvof = this.legemiddelRepository.GetLegemiddelVirkestoff(lv.Id);
                legemiddelVirkestoff = lvof?.Untyped;

                // enheter som gjelder for virkestoff er hentet fra tilhørende legemiddelmerkevarer
                units = this.GetLogisticalUnitsByActiveIngredient(lv).Distinct().ToList();
                if (lvof != null)
                {
                    dosingUnit = this.dosingHelper.GetDosingUnitCodedValue(lvof.LegemiddelVirkestoff.AdministreringLegemiddel);
                }
            }
            else if (preparationId.HasValue)
            {
                kortdoses = this.GetKortdosesForPreparationId(preparationId.Value);
            }

            // Short doses are materialised into a list. A null precaution list stays null, and
            // ingredients are reduced to their names.
            var ret = new S15InitializationData
            {
                PrescriptionValidDurationForFemale = validDurationForFemale,
                PrescriptionValidDurationForMale = validDurationForMale,
                Kortdoses = kortdoses.ToList(),
                Bruksomrader = bruksomrader,
                Virkestoffs = activeIngredients.Select(v => v.Virkestoff.Navn).ToList(),
                Units = units,
                ForholdsRegelVedInntak = forholdsRegelVedInntak == null ? null : forholdsRegelVedInntak.Select(fr => (CodedValue)fr).ToList(),
                PackageOptions = packageOptions,
                MerkevareOption = merkevareOption,
                LegemiddelVirkestoff = legemiddelVirkestoff,
                DosingUnit = dosingUnit
            };
            return ret;
        }

        /// <summary>
        /// Picks units for a free-text medication in this order: its own amount unit, then the
        /// units mapped from its short medicine form, then every package size unit. An unknown
        /// free-text id gives an empty list.
        /// </summary>
        private IList<string> GetUnitList(Guid freetextMedicationId)
        {
            var units = new List<string>();
            var medication = this.freeTextMedicationHandler.LoadFreeTextMedication(freetextMedicationId);
            if (medication != null)
            {
                units.Clear();
                if (!string.IsNullOrWhiteSpace(medication.AmountUnit))
                {
                    units.Add(medication.AmountUnit);
                }
                else
                {
                    MappingItem merkevareAndUnit = null;
                    // Without a short form no mapping is tried, so the code falls through to the
                    // full unit list.
                    if (medication.LegemiddelMerkevare.LegemiddelformKort != null)
                    {
                        // Takes the first mapping entry whose medicine form code equals the
                        // free-text brand's short form code.
                        merkevareAndUnit = this.mappingService.GetMedicineFormToUnitMapping().MappingItem.Where(x => x.MedicineForm.V == medication.LegemiddelMerkevare.LegemiddelformKort.V).Select(x => x).FirstOrDefault();
                    }

                    if (merkevareAndUnit == null)
                    {
                        units.AddRange(this.codingSystems.PackageSizeUnit.All.Select(item => item.V).ToList());
                    }
                    else
                    {
                        units.AddRange(merkevareAndUnit.UnitPackage.Select(item => item.V));
                    }
                }
            }

            return units;
        }

        /// <summary>
        /// Accepts a null brand record and returns null. The precautions list is returned only when
        /// both the administration data and its list are present.
        /// </summary>
        private IList<CV> GetForholdsRegelVedInntak(OppfLegemiddelMerkevare oppfLegemiddelMerkevare)
        {
            IList<CV> forholdsRegelVedInntak = null;
            var administreringLegemiddel = oppfLegemiddelMerkevare?.LegemiddelMerkevare.AdministreringLegemiddel;
            if (administreringLegemiddel != null && administreringLegemiddel.ForhandsregelInntak != null)
            {
                forholdsRegelVedInntak = administreringLegemiddel.ForhandsregelInntak;
            }

            return forholdsRegelVedInntak;
        }

        private IList<string> GetUnitList(IEnumerable<OppfLegemiddelpakning> packageAlternatives)
        {
            // Flattens every package-info entry of every package, skips null entries and returns
            // each packing unit code once. For example, packages with units A, B and B give A, B.
            return packageAlternatives.SelectMany(pakning => pakning.Legemiddelpakning.Pakningsinfo, (pakning, packageInfo) => new { pakning, packageInfo }).Where(a => a.packageInfo != null).Select(a => a.packageInfo.EnhetPakning.V).Distinct().ToList();
        }

        /// <summary>
        /// The first chain picks a source: strength ids for substance-level items, then the
        /// free-text id, then the preparation id. A later check can then replace that result for
        /// brands and packages.
        /// </summary>
        private IEnumerable<OppfVirkestoff> GetActiveIngredientsForMedication(IPrescribableObject legemiddel, Guid? freetextMedicationId, Guid? preparationId)
        {
            IList<XElement> oppfVirkestoffs = new List<XElement>();

            if (legemiddel is LegemiddelVirkestoff)
            {
                var legemiddelVirkestoffIds = ((LegemiddelVirkestoff)legemiddel).SortertVirkestoffMedStyrke.Select(x => x.RefVirkestoffMedStyrke).ToList();
                oppfVirkestoffs = this.GetOppfVirkestoffsByVirkestoffMedStyrkeIds(legemiddelVirkestoffIds);
            }
            else if (freetextMedicationId.HasValue)
            {
                oppfVirkestoffs = this.GetOppfVirkestoffsByFreeTextMedicationId(freetextMedicationId.Value);
            }
            else if (preparationId.HasValue)
            {
                // A Guid.Empty preparation id combined with a mixture means there is no stored
                // preparation, so ingredients are gathered from the mixture's components instead.
                if (preparationId == Guid.Empty && legemiddel is Legemiddelblanding)
                {
                    var legemiddelblanding = (Legemiddelblanding)legemiddel;

                    // A component may set several of the three references, and each one it sets is
                    // counted. Results are appended in the order brands, packages, substance-level
                    // items.
                    var oppfLegemiddelMerkevareIds = legemiddelblanding.BestanddelLegemiddel.Where(x => x.LegemiddelMerkevare != null).Select(x => x.LegemiddelMerkevare.Id).ToList();
                    var oppfLegemiddelVirkestoffIds = legemiddelblanding.BestanddelLegemiddel.Where(x => x.LegemiddelVirkestoff != null).Select(x => x.LegemiddelVirkestoff.Id).ToList();
                    var oppfLegemiddelpakningIds = legemiddelblanding.BestanddelLegemiddel.Where(x => x.Legemiddelpakning != null).Select(x => x.Legemiddelpakning.Varenr).ToList();

                    oppfVirkestoffs = new List<XElement>(this.GetOppfVirkestoffsByLegemiddelMerkevareIds(oppfLegemiddelMerkevareIds));

                    foreach (var oppfVirkestoff in this.GetOppfVirkestoffsByLegemiddelpakningIds(oppfLegemiddelpakningIds))
                    {
                        oppfVirkestoffs.Add(oppfVirkestoff);
                    }

                    foreach (var oppfVirkestoff in this.GetOppfVirkestoffsByLegemiddelVirkestoffIds(oppfLegemiddelVirkestoffIds))
                    {
                        oppfVirkestoffs.Add(oppfVirkestoff);
                    }
                }
                else
                {
                    oppfVirkestoffs = this.GetOppfVirkestoffsByPreparationId(preparationId.Value);
                }
            }

            // Runs after the chain above and overwrites its result. A brand without a free-text id
            // is resolved by its own id, and a package by the brands its package-info entries
            // reference, regardless of any preparation id.
            if (legemiddel is LegemiddelMerkevare && !freetextMedicationId.HasValue)
            {
                LegemiddelMerkevare legemiddelMerkevare = (LegemiddelMerkevare)legemiddel;
                oppfVirkestoffs = this.GetOppfVirkestoffsByLegemiddelMerkevareIds(new List<string> { legemiddelMerkevare.Id });
            }
            else if (legemiddel is Legemiddelpakning)
            {
                var legemiddelMerkevareIds = ((Legemiddelpakning)legemiddel).Pakningsinfo.Select(x => x.RefLegemiddelMerkevare).ToList();
                oppfVirkestoffs = this.GetOppfVirkestoffsByLegemiddelMerkevareIds(legemiddelMerkevareIds);
            }

            // Null results from the helpers become an empty list, and each XML element is
            // converted back to a typed OppfVirkestoff.
            return (oppfVirkestoffs ?? new List<XElement>()).Select(v => (OppfVirkestoff)v).ToList();
        }

        public XElement GetOppfLegemiddelPakningByPakningId(string pakningId)
        {
            XElement oppfLegemiddelpakning = null;
            // Packages are looked up by item number through the "ProductId" field; a miss returns
            // null.
            OppfLegemiddelpakning plp = this.oppfLegemiddelPakningRepository.GetSingle("ProductId", pakningId);
            if (plp != null)
            {
                oppfLegemiddelpakning = plp.Untyped;
            }

            return oppfLegemiddelpakning;
        }

        public IList<OppfLegemiddelpakning> GetOppfLegemiddelpakningForMerkevareId(string merkevareId)
        {
            // Returns every package whose brand reference equals the given id, which may be an
            // empty list.
            var oppfLegemiddelpakninger = this.oppfLegemiddelPakningRepository.Get("RefLegemiddelMerkevare", merkevareId);
            return oppfLegemiddelpakninger.ToList();
        }

        public IList<XElement> GetVirkestoffMedStyrkeForLegemiddelpakning(string varenummer)
        {
            // The strength entries are returned as the repository orders them, converted to XML.
            return this.virkestoffRepository.GetSortedVirkestoffByLegemiddelPakning(varenummer).Select(x => x.Untyped).ToList();
        }

        public IList<XElement> GetVirkestoffMedStyrkeForLegemiddelMerkevare(string id)
        {
            return this.virkestoffRepository.GetVirkestoffMedStyrkeByLegemiddelMerkevare(id).Select(x => x.Untyped).ToList();
        }

        public IList<XElement> GetVirkestoffMedStyrkeForLegemiddelVirkestoff(string id)
        {
            return this.virkestoffRepository.GetVirkestoffMedStyrkeByLegemiddelVirkestoff(id).Select(x => x.Untyped).ToList();
        }

        public XElement GetOppfLegemiddelMerkevareByMerkevareId(string merkevareId)
        {
            XElement oppfLegemiddelMerkevare = null;
            // Looks up the brand link by "Id"; a miss returns null rather than an empty element.
            OppfLegemiddelMerkevare leg = this.oppfLegemiddelMerkevareLinkRepository.GetSingle("Id", merkevareId);
            if (leg != null)
            {
                oppfLegemiddelMerkevare = leg.Untyped;
            }

            return oppfLegemiddelMerkevare;
        }

        public XElement GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(string virkestoffId)
        {
            XElement oppfLegemiddelVirkestoff = null;
            // Same pattern as the brand lookup, using the substance-level link repository.
            OppfLegemiddelVirkestoff legver = this.oppfLegemiddelVirkestoffLinkRepository.GetSingle("Id", virkestoffId);
            if (legver != null)
            {
                oppfLegemiddelVirkestoff = legver.Untyped;
            }

            return oppfLegemiddelVirkestoff;
        }

        public IList<XElement> GetOppfLegemiddelMerkevareByMerkevareIds(IList<string> merkevareIds)
        {
            // Duplicate ids are removed before the lookup, so a brand asked for twice is returned
            // once.
            var result = this.legemiddelRepository.GetLegemiddelMerkevare(merkevareIds.Distinct());
            return result.Select(merkevare => merkevare.Untyped).ToList();
        }

        public IDictionary<XElement, IList<XElement>> GetOppfLegemiddelMerkevareAndOppfVirkestoffsByMerkevareIds(IList<string> merkevareIds)
        {
            var result = this.legemiddelRepository.GetLegemiddelMerkevare(merkevareIds.Distinct());

            // Keyed by each brand's XML element, with its ingredient elements as the value.
            IDictionary<XElement, IList<XElement>> ret = new Dictionary<XElement, IList<XElement>>();
            foreach (var merkevare in result)
            {
                var oppfVirkestoffs = this.virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare(merkevare.LegemiddelMerkevare);
                ret.Add(merkevare.Untyped, oppfVirkestoffs.Select(virkestoff => virkestoff.Untyped).ToList());
            }

            return ret;
        }

        /// <summary>
        /// Missing packages and null mapper results both give an empty list. includeInactiveItems
        /// is passed through to the mapper unchanged.
        /// </summary>
        public IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(string pakningVarenummer, bool includeInactiveItems = false)
        {
            var ret = new List<XElement>();
            var oppfLegemiddelpakning = this.legemiddelRepository.GetLegemiddelpakning(pakningVarenummer);
            if (oppfLegemiddelpakning != null)
            {
                var oppfMerkevares = this.legemiddelMapper.MapLegemiddelpakningToLegemiddelMerkevare(oppfLegemiddelpakning.Legemiddelpakning, includeInactiveItems);
                if (oppfMerkevares != null)
                {
                    ret.AddRange(oppfMerkevares.Select(oppfLegemiddelMerkevare => oppfLegemiddelMerkevare.Untyped));
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps a brand to related brands through the mapper; an unknown id gives an empty list.
        /// </summary>
        public IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelMerkevare(string merkevareId, bool includeInactiveItems = false)
        {
            var ret = new List<XElement>();
            var merkevare = this.legemiddelRepository.GetLegemiddelMerkevare(merkevareId);
            if (merkevare != null)
            {
                var oppfMerkevares = this.legemiddelMapper.MapLegemiddelMerkevareToLegemiddelMerkevare(merkevare.LegemiddelMerkevare, includeInactiveItems);
                if (oppfMerkevares != null)
                {
                    ret.AddRange(oppfMerkevares.Select(oppfLegemiddelMerkevare => oppfLegemiddelMerkevare.Untyped));
                }
            }

            return ret;
        }

        /// <summary>
        /// Lists the brands mapped from a substance-level item. AddLegemiddelVirkestoffItem depends
        /// on this list being non-null.
        /// </summary>
        public IList<XElement> GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(string virkestoffId, bool includeInactiveItems = false)
        {
            var ret = new List<XElement>();
            var legemiddelVirkestoff = this.legemiddelRepository.GetLegemiddelVirkestoff(virkestoffId);
            if (legemiddelVirkestoff != null)
            {
                var oppfMerkevares = this.legemiddelMapper.MapLegemiddelVirkestoffToLegemiddelMerkevare(legemiddelVirkestoff.LegemiddelVirkestoff, includeInactiveItems);
                if (oppfMerkevares != null)
                {
                    ret.AddRange(oppfMerkevares.Select(oppfLegemiddelMerkevare => oppfLegemiddelMerkevare.Untyped));
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns null for an unknown brand id, whereas the id-list variant returns whatever
        /// subset it finds.
        /// </summary>
        public IList<XElement> GetOppfVirkestoffsByLegemiddelMerkevareId(string merkevareId)
        {
            var oppfLegemiddelMerkevare = this.legemiddelRepository.GetLegemiddelMerkevare(merkevareId);
            if (oppfLegemiddelMerkevare != null)
            {
                return this.GetOppfVirkestoffsByLegemiddelMerkevares(new List<OppfLegemiddelMerkevare> { oppfLegemiddelMerkevare });
            }

            return null;
        }

        public IList<XElement> GetOppfVirkestoffsByLegemiddelMerkevareIds(IList<string> merkevareIds)
        {
            var oppfLegemiddelMerkevares = this.legemiddelRepository.GetLegemiddelMerkevare(merkevareIds);
            return this.GetOppfVirkestoffsByLegemiddelMerkevares(oppfLegemiddelMerkevares);
        }

        /// <summary>
        /// Concatenates the ingredients of each brand in order, so an ingredient shared by two
        /// brands appears twice.
        /// </summary>
        private IList<XElement> GetOppfVirkestoffsByLegemiddelMerkevares(IEnumerable<OppfLegemiddelMerkevare> merkevares)
        {
            var virkestoffs = new List<XElement>();

            foreach (var oppfLegemiddelMerkevare in merkevares)
            {
                var oppfVirkestoff = this.virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare(oppfLegemiddelMerkevare.LegemiddelMerkevare);
                virkestoffs.AddRange(oppfVirkestoff.Select(virkestoff => virkestoff.Untyped).ToList());
            }

            return virkestoffs;
        }

        /// <summary>
        /// Returns null for an unknown item number, like the single brand variant.
        /// </summary>
        public IList<XElement> GetOppfVirkestoffsByLegemiddelpakningId(string pakningId)
        {
            var oppfLegemiddelpakning = this.legemiddelRepository.GetLegemiddelpakning(pakningId);
            if (oppfLegemiddelpakning != null)
            {
                return this.GetOppfVirkestoffsByLegemiddelpakninger(new List<OppfLegemiddelpakning> { oppfLegemiddelpakning });
            }

            return null;
        }

        public IList<XElement> GetOppfVirkestoffsByLegemiddelpakningIds(IList<string> pakningIds)
        {
            var oppfLegemiddelpakning = this.legemiddelRepository.GetLegemiddelpakning(pakningIds);
            return this.GetOppfVirkestoffsByLegemiddelpakninger(oppfLegemiddelpakning);
        }

        /// <summary>
        /// Collects the brand references of all packages first, then resolves them in a single
        /// brand-id lookup.
        /// </summary>
        private IList<XElement> GetOppfVirkestoffsByLegemiddelpakninger(IEnumerable<OppfLegemiddelpakning> packages)
        {
            var virkestoffs = new List<XElement>();
            var merkevareIds = new List<string>();

            foreach (var oppfLegemiddelpakning in packages)
            {
                merkevareIds.AddRange(oppfLegemiddelpakning.Legemiddelpakning.Pakningsinfo.Select(x => x.RefLegemiddelMerkevare));
            }

            virkestoffs.AddRange(this.GetOppfVirkestoffsByLegemiddelMerkevareIds(merkevareIds));

            return virkestoffs;
        }

        /// <summary>
        /// Returns null for an unknown id; the list variant below never returns null on a miss.
        /// </summary>
        public IList<XElement> GetOppfVirkestoffsByLegemiddelVirkestoffId(string virkestoffId)
        {
            var oppfLegemiddelVirkestoff = this.legemiddelRepository.GetLegemiddelVirkestoff(virkestoffId);
            if (oppfLegemiddelVirkestoff != null)
            {
                return this.GetOppfVirkestoffsByLegemiddelVirkestoff(new List<OppfLegemiddelVirkestoff> { oppfLegemiddelVirkestoff });
            }

            return null;
        }

        public IList<XElement> GetOppfVirkestoffsByLegemiddelVirkestoffIds(IList<string> virkestoffIds)
        {
            var oppfLegemiddelVirkestoffs = this.legemiddelRepository.GetLegemiddelVirkestoff(virkestoffIds);
            return this.GetOppfVirkestoffsByLegemiddelVirkestoff(oppfLegemiddelVirkestoffs);
        }

        private IList<XElement> GetOppfVirkestoffsByLegemiddelVirkestoff(IEnumerable<OppfLegemiddelVirkestoff> legemiddelVirkestoffs)
        {
            var virkestoffs = new List<XElement>();

            foreach (var oppfLegemiddelVirkestoff in legemiddelVirkestoffs)
            {
                var oppfVirkestoff = this.virkestoffRepository.GetOppfVirkestoffsByLegemiddelVirkestoff(oppfLegemiddelVirkestoff.LegemiddelVirkestoff);
                virkestoffs.AddRange(oppfVirkestoff.Select(virkestoff => virkestoff.Untyped).ToList());
            }

            return virkestoffs;
        }

        /// <summary>
        /// Returns null for Guid.Empty or a missing record or brand. It returns an empty list when
        /// the brand has neither ingredient references nor free ingredient text.
        /// </summary>
        public IList<XElement> GetOppfVirkestoffsByFreeTextMedicationId(Guid freeTextMedicationId)
        {
            List<XElement> virkestoffs = null;

            if (freeTextMedicationId != Guid.Empty)
            {
                FreeTextMedication medication = this.freeTextMedicationHandler.LoadFreeTextMedication(freeTextMedicationId);
                if (medication != null && medication.LegemiddelMerkevare != null)
                {
                    virkestoffs = new List<XElement>();
                    // Catalogue references take priority over the free text. The text is used only
                    // when there are no references at all.
                    if (medication.LegemiddelMerkevare.Refvirkestoff != null && medication.LegemiddelMerkevare.Refvirkestoff.Any())
                    {
                        var oppfVirkestoffs = this.virkestoffRepository.GetOppfVirkestoffsByIds(medication.LegemiddelMerkevare.Refvirkestoff);
                        virkestoffs.AddRange(oppfVirkestoffs.Select(virkestoff => virkestoff.Untyped).ToList());
                    }
                    else if (medication.ActiveIngredientText != null)
                    {
                        // Builds an ingredient with no ids that carries only the entered text as
                        // its name, stamped with the record's creation time and active status.
                        virkestoffs.Add(new OppfVirkestoff
                        {
                            Id = null,
                            Tidspunkt = medication.Created,
                            Status = CodingSystems.Oppforingsstatus.Active,
                            Virkestoff = new Virkestoff { Id = null, Navn = medication.ActiveIngredientText },
                            VirkestoffMedStyrke = null
                        }.Untyped);
                    }
                }
            }

            return virkestoffs;
        }

        public IList<XElement> GetOppfVirkestoffsByPreparationId(Guid preparationId)
        {
            // The preparation is passed to the ingredient lookup as loaded; a null result from
            // that lookup gives null here.
            var preparation = this.preparationRepository.Load(preparationId);
            var virkestoffer = this.virkestoffRepository.GetOppfVirkestoffsByPreparation(preparation);
            return virkestoffer?.Select(virkestoff => virkestoff.Untyped).ToList();
        }

        /// <summary>
        /// Returns the name-form-strength text and the ingredient elements. For an unknown id these
        /// are null and an empty list.
        /// </summary>
        public Tuple<string, IList<XElement>> GetLegemiddelVirkestoffInfo(string legemiddelVirkestoffId)
        {
            var medication = this.legemiddelRepository.GetLegemiddelVirkestoff(legemiddelVirkestoffId);

            var virkestoffs = new List<XElement>();
            string navnFormStyrke = null;

            if (medication != null)
            {
                navnFormStyrke = medication.LegemiddelVirkestoff.NavnFormStyrke;

                IEnumerable<OppfVirkestoff> activeIngredients = this.virkestoffRepository.GetOppfVirkestoffsByLegemiddelVirkestoff(medication.LegemiddelVirkestoff);
                virkestoffs.AddRange(activeIngredients.Select(virkestoff => virkestoff.Untyped).ToList());
            }

            return new Tuple<string, IList<XElement>>(navnFormStyrke, virkestoffs);
        }

        public IList<XElement> GetOppfVirkestoffsByVirkestoffIds(IList<string> virkestoffIds)
        {
            // One lookup per id; ids with no match are dropped and the order of the rest is kept.
            return virkestoffIds.Select(virkestoffId => this.virkestoffRepository.GetOppfVirkestoffById(virkestoffId)).ToList().Where(virkestoff => virkestoff != null).Select(virkestoff => virkestoff.Untyped).ToList();
        }

        /// <summary>
        /// Finner oppf virkestoffer gitt både oppfvirkestoffId og virkestoffMedStyrkeId.
        /// </summary>
        /// <param name="virkestoffMedStyrkeIds">The virkestoff med styrke ids.</param>
        /// <returns>
        /// A <see cref="IList{T}"/> of <see cref="XElement"/>.
        /// </returns>
        private IList<XElement> GetOppfVirkestoffsByVirkestoffMedStyrkeIds(IEnumerable<string> virkestoffMedStyrkeIds)
        {
            // The ids are handed over in their given order; any sorting depends on the repository.
            var oppfVirkestoffsBySortedVirkestoffIds = this.virkestoffRepository.GetOppfVirkestoffsBySortedVirkestoffIds(virkestoffMedStyrkeIds);

            return oppfVirkestoffsBySortedVirkestoffIds.Select(virkestoff => virkestoff.Untyped).ToList();
        }

        /// <summary>
        /// Converts the XML and delegates, so public and internal callers share one rule set,
        /// including the 365-day fallback.
        /// </summary>
        public TimeSpan GetDefaultValidDurationForPrescription(XElement prescribableObject, CsGenderEnum patientGender)
        {
            IPrescribableObject presObject = this.convertPrescribableItem.Convert(prescribableObject);

            return this.GetDefaultValidDurationForPrescription(presObject, patientGender);
        }

        /// <summary>
        /// Each type is resolved to its brands, and the shortest matching validity among them is
        /// used. Mixtures and unknown types fall through to the default.
        /// </summary>
        private TimeSpan GetDefaultValidDurationForPrescription(IPrescribableObject prescribableObject, CsGenderEnum patientGender)
        {
            var ret = TimeSpan.Zero;
            if (prescribableObject is LegemiddelMerkevare)
            {
                ret = this.GetDefaultDurationForMerkevareId(patientGender, ((LegemiddelMerkevare)prescribableObject).Id);
            }
            else if (prescribableObject is Legemiddelpakning)
            {
                ret = this.GetDefaultDurationForPakning(patientGender, ((Legemiddelpakning)prescribableObject).Varenr);
            }
            else if (prescribableObject is LegemiddelVirkestoff)
            {
                ret = this.GetDefaultDurationForVirkestoff(patientGender, ((LegemiddelVirkestoff)prescribableObject));
            }

            // Zero means no brand had a validity group for this gender, so a fixed 365 days is
            // used. For example, a package whose brands have no groups gets 365 days.
            if (ret == TimeSpan.Zero)
            {
                ret = new TimeSpan(365, 0, 0, 0);
            }

            return ret;
        }

        public IList<XElement> GetLegemiddelMerkevaresForPrescribableObject(XElement prescribableObject)
        {
            // Every prescribable type is reduced to brands; types that cannot be mapped cause
            // MapToMerkevares to throw.
            IPrescribableObject legemiddel = this.convertPrescribableItem.Convert(prescribableObject);
            var merkevares = this.MapToMerkevares(legemiddel);

            return merkevares.Select(x => x.Untyped).ToList();
        }

        /// <summary>
        /// Finds the package by item number, joins its brand references into one key and returns
        /// every package referencing that key. With a single reference the key is just that brand
        /// id. When the package is not found the key is null.
        /// </summary>
        private IEnumerable<OppfLegemiddelpakning> GetAlternativePackages(string varenr)
        {
            var oppfLegemiddelpakning = this.oppfLegemiddelPakningRepository.GetSingle("ProductId", varenr);
            string merkevareIds = null;
            if (oppfLegemiddelpakning != null)
            {
                merkevareIds = oppfLegemiddelpakning.Legemiddelpakning.Pakningsinfo.Aggregate(string.Empty, (current, pakningsinfo) => current + pakningsinfo.RefLegemiddelMerkevare);
            }

            return this.oppfLegemiddelPakningRepository.Get("RefLegemiddelMerkevare", merkevareIds);
        }

        public IList<XElement> GetOtherPackagesForSameMerkevare(string varenr)
        {
            var oppfLegemiddelpakninger = this.GetAlternativePackages(varenr);
            return oppfLegemiddelpakninger.Select(oppfLegemiddelpakning => oppfLegemiddelpakning.Untyped).ToList();
        }

        /// <summary>
        /// A mixture contributes one entry per component, using its first non-null reference in the
        /// order brand, package, substance-level item. Packages and substance-level items may
        /// expand into several brands or none.
        /// </summary>
        private IEnumerable<LegemiddelMerkevare> MapToMerkevares(IPrescribableObject prescribableObject)
        {
            var merkevares = new List<LegemiddelMerkevare>();
            if (prescribableObject is Legemiddelblanding)
            {
                foreach (var bestanddel in (prescribableObject as Legemiddelblanding).BestanddelLegemiddel)
                {
                    if (bestanddel.LegemiddelMerkevare != null)
                    {
                        merkevares.Add(bestanddel.LegemiddelMerkevare);
                    }
                    else if (bestanddel.Legemiddelpakning != null)
                    {
                        this.AddLegemiddelpakningItem(bestanddel.Legemiddelpakning, merkevares);
                    }
                    else if (bestanddel.LegemiddelVirkestoff != null)
                    {
                        this.AddLegemiddelVirkestoffItem(bestanddel.LegemiddelVirkestoff, merkevares);
                    }
                }
            }
            else if (prescribableObject is LegemiddelMerkevare)
            {
                merkevares.Add(prescribableObject as LegemiddelMerkevare);
            }
            else if (prescribableObject is Legemiddelpakning)
            {
                this.AddLegemiddelpakningItem(prescribableObject as Legemiddelpakning, merkevares);
            }
            else if (prescribableObject is LegemiddelVirkestoff)
            {
                this.AddLegemiddelVirkestoffItem(prescribableObject as LegemiddelVirkestoff, merkevares);
            }
            else
            {
                // Only the four listed types are accepted; anything else becomes an
                // ArgumentFaultException naming the actual runtime type.
                throw new ArgumentFaultException($"legemiddel must be either LegemiddelMerkevare, Legemiddelpakning, LegemiddelVirkestoff or Legemiddelblanding, but was '{prescribableObject.GetType()}'");
            }

            return merkevares;
        }

        private void AddLegemiddelVirkestoffItem(LegemiddelVirkestoff legemiddelVirkestoff, List<LegemiddelMerkevare> merkevares)
        {
            // Each brand XML element from the lookup is converted back to its typed record, and
            // its inner brand is taken.
            merkevares.AddRange(this.GetOppfLegemiddelMerkevareByLegemiddelVirkestoffId(legemiddelVirkestoff.Id).Select(x => ((OppfLegemiddelMerkevare)x).LegemiddelMerkevare));
        }

        private void AddLegemiddelpakningItem(Legemiddelpakning legemiddelpakning, List<LegemiddelMerkevare> merkevares)
        {
            // A package with an unknown item number adds nothing, because the lookup returns an
            // empty list.
            merkevares.AddRange(this.GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(legemiddelpakning.Varenr).Select(x => ((OppfLegemiddelMerkevare)x).LegemiddelMerkevare));
        }

        /// <summary>
        /// Keeps the shortest non-zero duration over every brand mapped from the substance-level
        /// item; zero means none matched. For example, brands giving 90 and 365 days result in 90.
        /// </summary>
        private TimeSpan GetDefaultDurationForVirkestoff(CsGenderEnum patientGender, LegemiddelVirkestoff virkestoff)
        {
            var ret = TimeSpan.Zero;

            foreach (var oppfMerkevare in this.legemiddelMapper.MapLegemiddelVirkestoffToLegemiddelMerkevare(virkestoff))
            {
                var duration = GetDefaultDurationForMerkevare(patientGender, oppfMerkevare);
                if (duration != TimeSpan.Zero)
                {
                    if (ret == TimeSpan.Zero || ret > duration)
                    {
                        ret = duration;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Same minimum rule over the brands referenced by the package's package-info entries. An
        /// unknown item number, or no matching groups, gives zero.
        /// </summary>
        private TimeSpan GetDefaultDurationForPakning(CsGenderEnum patientGender, string varenr)
        {
            var ret = TimeSpan.Zero;
            var oppfLegemiddelpakning = (OppfLegemiddelpakning)this.GetOppfLegemiddelPakningByPakningId(varenr);
            if (oppfLegemiddelpakning != null)
            {
                foreach (var pakningsInfo in oppfLegemiddelpakning.Legemiddelpakning.Pakningsinfo)
                {
                    var duration = GetDefaultDurationForMerkevareId(patientGender, pakningsInfo.RefLegemiddelMerkevare);
                    if (duration != TimeSpan.Zero)
                    {
                        if (ret == TimeSpan.Zero || ret > duration)
                        {
                            ret = duration;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// A blank id or an unknown brand gives zero, which lets the caller fall back to the
        /// default.
        /// </summary>
        private TimeSpan GetDefaultDurationForMerkevareId(CsGenderEnum patientGender, string merkevareId)
        {
            var ret = TimeSpan.Zero;
            if (string.IsNullOrWhiteSpace(merkevareId))
            {
                return ret;
            }

            var oppfMerkevare = (OppfLegemiddelMerkevare)this.GetOppfLegemiddelMerkevareByMerkevareId(merkevareId);
            if (oppfMerkevare != null)
            {
                ret = GetDefaultDurationForMerkevare(patientGender, oppfMerkevare);
            }

            return ret;
        }

        /// <summary>
        /// A group with no gender applies to everyone; a gendered group applies only to a patient
        /// of that gender. Among applicable groups the shortest duration wins. For example, groups
        /// (any, 365 days) and (female, 90 days) give 365 for a male and 90 for a female patient.
        /// </summary>
        private static TimeSpan GetDefaultDurationForMerkevare(CsGenderEnum patientGender, OppfLegemiddelMerkevare merkevare)
        {
            var ret = TimeSpan.Zero;
            foreach (var reseptgyldighetGroup in merkevare.LegemiddelMerkevare.Reseptgyldighet)
            {
                bool isValidForThisUser = true;
                // The gender code is cast to the message-head CS type so CsGender can map it; an
                // absent code counts as unspecified.
                CsGenderEnum forGender = reseptgyldighetGroup.Kjonn != null ? CsGender.GetValue((FM.Common.DataModel.MsgHead.V2006_05_24.CS)reseptgyldighetGroup.Kjonn) : CsGenderEnum.UnSpecified;

                if (forGender != CsGenderEnum.UnSpecified)
                {
                    isValidForThisUser = patientGender == forGender;
                }

                if (isValidForThisUser)
                {
                    // Zero marks "nothing found yet", so the first applicable group is always
                    // taken and later groups replace it only if shorter.
                    if (ret == TimeSpan.Zero || ret > reseptgyldighetGroup.Varighet)
                    {
                        ret = reseptgyldighetGroup.Varighet;
                    }
                }
            }

            return ret;
        }
    }
}
