/*
 * Turns single medication entries (EnkeltoppforingLIB) into VibItem records, either saved to the
 * repository or built only in memory. On the saving path, each entry becomes a MultidoseResept
 * that carries its prescriber, questions and decoded prescription document.
 * ConvertMultidosePrescriptionsToVibItems turns these into VibItems and registers their treatment
 * groups, and each item is then saved through its state machine. CreateUnpersistedVibItem uses the
 * same MultidoseResept and prescription generator but fills a VibItem directly and saves nothing.
 * The role lookups GetM25Prescriber and GetM25InstitutedBy and the prescription-group rule in
 * GetPrescriptionTypeFromMultidoseResept are shared by both paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;
using Helseperson = FM.Common.DataModel.M1.V2013_10_08.Helseperson;
using Organisasjon = FM.Common.DataModel.M1.V2013_10_08.Organisasjon;
using ReseptDokLegemiddel = FM.Common.DataModel.M1.V2013_10_08.ReseptDokLegemiddel;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public class CreateVibItemFromEnkeltoppforingVib : ICreateVibItemFromEnkeltoppforingVib
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IClock clock;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IRootDocumentConverter converter;
        private readonly IStateMachineProvider stateMachineProvider;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IPatientRepository patientRepository;
        private readonly IReseptGenerator reseptGenerator;
        private readonly ISamstemmingConverter samstemmingConverter;


        /// <summary>
        /// Every dependency is stored as given, and the constructor checks none of them for null.
        /// </summary>
        public CreateVibItemFromEnkeltoppforingVib(
            IVibItemRepository vibItemRepository,
            IClock clock,
            IServerConfiguration serverConfiguration,
            IRootDocumentConverter converter,
            IStateMachineProvider stateMachineProvider,
            IVibItemBuilder vibItemBuilder,
            IPatientRepository patientRepository,
            IReseptGenerator reseptGenerator)
        {
            this.vibItemRepository = vibItemRepository;
            this.clock = clock;
            this.serverConfiguration = serverConfiguration;
            this.converter = converter;
            this.stateMachineProvider = stateMachineProvider;
            this.vibItemBuilder = vibItemBuilder;
            this.patientRepository = patientRepository;
            this.reseptGenerator = reseptGenerator;
        }

        /// <summary>
        /// In each tuple, Item2 is the setStatus flag passed to CreateMultidoseResept. The items
        /// are saved as one batch and the saved items are reloaded by id. With an empty input
        /// nothing is saved and an empty list is returned.
        /// </summary>
        public IEnumerable<VibItem> CreateVibItem(IEnumerable<Tuple<EnkeltoppforingLIB, bool>> items, Guid patientId, bool isLibAnsvarlig, bool forceNewTreatment = false)
        {
            var mdResepts = new List<MultidoseResept>();
            // The pharmacy HerId is left empty here, so any ShouldBeIncludedInLib question added
            // by GenerateQuestions carries no pharmacy.
            items.ToList().ForEach(x =>
            {
                mdResepts.Add(this.CreateMultidoseResept(x.Item1, x.Item2, string.Empty));
            });

            if (mdResepts.Any())
            {
                var vibIds = this.SavePrescriptionsForPatientFromEnkeltoppforingVib(
                    patientId, mdResepts, forceNewTreatment, isLibAnsvarlig);
                return this.vibItemRepository.LoadVibItemsByIds(vibIds);
            }

            return new List<VibItem>();
        }

        /// <summary>
        /// Returns true only when at least one id comes back from saving. That id is missing when
        /// patientId is Guid.Empty or when the state machine refuses the save.
        /// </summary>
        public bool CreateVibItem(EnkeltoppforingLIB item, bool setStatus, Guid patientId, bool isLibAnsvarlig, bool forceNewTreatment = false, bool itemWithoutRfId = false)
        {
            // The entry's own prescription expiry (UtlopsdatoResept) is kept only for items
            // without an RfId. Otherwise ExpirationDate stays null.
            DateTime? utloperEnkeltoppforingLib = itemWithoutRfId ? item.UtlopsdatoResept : default(DateTime?);
            
            var ids = this.SavePrescriptionsForPatientFromEnkeltoppforingVib(
                patientId,
                new List<MultidoseResept> { this.CreateMultidoseResept(item, setStatus, string.Empty, utloperEnkeltoppforingLib) },
                forceNewTreatment,
                isLibAnsvarlig);
            return ids != null && ids.Count() > 0;
        }

        /// <summary>
        /// Builds the intermediate prescription shared by both paths. ReseptDokLegemiddelB64 holds
        /// the bytes of a UTF-8 XML document, which is parsed into an XElement and converted by the
        /// root document converter. eVib.Id must be a GUID string, otherwise Guid.Parse throws a
        /// FormatException.
        /// </summary>
        private MultidoseResept CreateMultidoseResept(EnkeltoppforingLIB eVib, bool setStatus, string pharmacyHerId, DateTime? utloperEnkeltoppforingLib = null)
        {
            // Only a prescriber role whose health person has an HprId counts here, because the
            // Prescriber constructor is given HprId.Id. If no such role exists, Prescriber stays
            // null.
            var prescriberRole = eVib.Rolle.Where(role => role.Rolle1 != null && role.Rolle1.V == CodingSystems.RoleToPatientM25.Prescriber.V && role.Helseperson?.HprId != null).FirstOrDefault();
            var institutedBy = this.GetM25InstitutedBy(eVib);
            return new MultidoseResept
               {
                   Id = eVib.ReseptId,
                   Type = CodingSystems.VibItemTypeM25.FromValue(eVib.Type.V),
                   ReseptDokLegemiddel =
                       (ReseptDokLegemiddel)this.converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(eVib.ReseptDokLegemiddelB64))),
                   TreatmentId = Guid.Parse(eVib.Id),
                   TreatmentStart = eVib.DatoOppstart,
                   PrescriptionDate = eVib.SistEndret,
                   Questions = this.GenerateQuestions(eVib, setStatus, pharmacyHerId),
                   Prescriber = prescriberRole != null
                       ? new Prescriber(FormatFullName.GetFullName(prescriberRole.Helseperson.Fornavn, string.Empty, prescriberRole.Helseperson.Etternavn, this.serverConfiguration.ShowLastNameFirstInFullName), prescriberRole.Helseperson.HprId.Id)
                       : null,
                   InstitutedBy = institutedBy,
                   SetStatus = setStatus,
                   ExpirationDate = utloperEnkeltoppforingLib
               };

        }

        /// <summary>
        /// There are three outcomes. Existing questions are mapped, and a system-sourced
        /// ShouldBeIncludedInLib question is added if none of them has that type. With no questions
        /// and setStatus true, there is one ShouldBeIncludedInLib question without a Source.
        /// Otherwise the list is empty.
        /// </summary>
        private IEnumerable<PrescriptionQuestion> GenerateQuestions(EnkeltoppforingLIB eVib, bool setStatus, string pharmacyHerId)
        {
            if (eVib.Sporsmal != null && eVib.Sporsmal.Any())
            {
                // A question code that matches no entry in PrescriptionQuestionTypesKodeverk gives
                // a null Type, and the All check below treats it as not ShouldBeIncludedInLib. An
                // empty Merknad becomes null, and a Tidspunkt of DateTime.MinValue is replaced by
                // the current clock time.
                var questions = eVib.Sporsmal.Select(y => new PrescriptionQuestion
                {
                    Id = SequentialGuid.NewGuid(),
                    Type = CodingSystems.PrescriptionQuestionTypesKodeverk.All.FirstOrDefault(z => z.V == y.Kode.V),
                    Comment = !string.IsNullOrEmpty(y.Merknad) ? y.Merknad : null,
                    Timestamp = y.Tidspunkt != DateTime.MinValue ? y.Tidspunkt : this.clock.Now,
                    Institution = y.Mottaker,
                    Pharmacy = y.Stiller
                }).ToList();
                
                // Example: two mapped questions of other types give a list of three, the two plus
                // this system question. If either question is already ShouldBeIncludedInLib, the
                // list stays at two.
                if (questions.All(x => x.Type?.V != CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V))
                {
                    questions.Add(new PrescriptionQuestion
                    {
                        Id = SequentialGuid.NewGuid(),
                        Type = CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.ToQuestionType(),
                        Timestamp = this.clock.Now,
                        Pharmacy = pharmacyHerId,
                        Source = QuestionSource.System
                    });
                }

                return questions;
            }

            // Covers an entry with no questions that was marked as dispensed. The status is
            // recorded as a ShouldBeIncludedInLib question so the item is flagged for the list.
            if (setStatus)
            {
                // No questions, but checked "utlevert av" - set question "for utlevering"
                return new List<PrescriptionQuestion>
                {
                    new PrescriptionQuestion
                    {
                        Id = SequentialGuid.NewGuid(),
                        Type = CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.ToQuestionType(),
                        Timestamp = this.clock.Now,
                        Pharmacy = pharmacyHerId
                    }
                };
            }

            return new List<PrescriptionQuestion>();
        }

        /// <summary>
        /// Returns null rather than an empty list for a null or empty batch or an empty patient id.
        /// Callers must handle both.
        /// </summary>
        private IEnumerable<Guid> SavePrescriptionsForPatientFromEnkeltoppforingVib(Guid patientId, List<MultidoseResept> prescriptions, bool forceNewTreatment, bool isLibAnsvarlig)
        {
            if (prescriptions == null || !prescriptions.Any() || patientId == Guid.Empty)
                return null;

            // ToList runs the lazy converter for the whole batch first. So every VibItem is built,
            // and its treatment group created if needed, before any item is saved.
            var items = this.ConvertMultidosePrescriptionsToVibItems(prescriptions.Select(x => new Tuple<Guid, MultidoseResept>(patientId, x)), isLibAnsvarlig, forceNewTreatment).ToList();
            var ids = new List<Guid>();

            foreach (var item in items)
            {
                var sm = this.stateMachineProvider.GetStateMachineForItem(item);
                // The loop stops at the first item its state machine will not save. Later items in
                // the batch are not saved and their ids are not returned. Example: with three
                // items where the second is refused, only the first id comes back.
                if (!sm.CanSave)
                {
                    break;
                }

                // Items are saved with source M25 and the reason code OtherReason.
                sm.Save(true, RecallReasonCodes.OtherReason, CodingSystems.ItemSource.M25);
                ids.Add(item.Id);
            }
            return ids;
        }

        /// <summary>
        /// A lazy iterator: each pair is converted only when enumerated. Every enumeration repeats
        /// the patient lookup, the treatment creation and the new GUID generation.
        /// </summary>
        private IEnumerable<VibItem> ConvertMultidosePrescriptionsToVibItems(IEnumerable<Tuple<Guid, MultidoseResept>> patientsAndMultidosePrescriptions, bool isLibAnsvarlig, bool forceNewTreatment = false)
        {
            foreach (var pair in patientsAndMultidosePrescriptions)
            {
                var patientId = pair.Item1;
                var multidoseResept = pair.Item2;
                var patient = patientRepository.GetPatientById(patientId);

                // The builder creates the item from the resept generated for this patient. The
                // fields set afterwards override what the builder produced.
                var vibItem = this.vibItemBuilder.CreateNewVibItem(patientId, GetPrescriptionTypeFromMultidoseResept(multidoseResept), null, null, this.reseptGenerator.NewReseptForMultidoseApiPrescriptions(multidoseResept, patient));
                // The treatment id from the entry becomes the history group, so versions of one
                // treatment share a group.
                vibItem.HistoryGroupId = multidoseResept.TreatmentId;
                vibItem.InVib = pair.Item2.SetStatus;
                vibItem.PrescriptionProperties.Dssn = vibItem.PrescriptionProperties.Dssn == null ? vibItem.Prescription.ReseptDokLegemiddel?.Forskrivning?.DosVeiledEnkel : null;
                vibItem.PrescriptionCreateTime = multidoseResept.PrescriptionDate;
                vibItem.TreatmentStartDate = multidoseResept.TreatmentStart;
                
                // Questions are copied only when the caller holds LIB responsibility. Otherwise
                // the item keeps whatever questions the builder gave it.
                if(isLibAnsvarlig)
                { 
                    vibItem.Questions = multidoseResept.Questions.ToList(); 
                }
                vibItem.Prescriber = multidoseResept.Prescriber;
                vibItem.PrescriptionProperties.InstitutedBy = multidoseResept.InstitutedBy;

                // For dispensed entries, the multidose status is set after Prescriber and
                // InstitutedBy are assigned, so it sees those values.
                if (pair.Item2.SetStatus)
                {
                    MultidoseProposedLibStatus.SetMultidoseStatus(vibItem);
                }

                // Over-the-counter (Reseptfritt) entries are stored as UtenResept. Every other
                // type is kept as it is.
                vibItem.MultidosePrescriptionType = multidoseResept.Type == CodingSystems.VibItemTypeM25.Reseptfritt ? CodingSystems.VibItemTypeM25.UtenResept : multidoseResept.Type;

                // When a new treatment is forced and this group already exists, the existing group
                // id moves to ExternalId and the item gets a fresh sequential group id. The new
                // treatment is then linked to the old one.
                if (forceNewTreatment && vibItemRepository.TreatmentExists(vibItem.HistoryGroupId))
                {
                    vibItem.ExternalId = vibItem.HistoryGroupId;
                    vibItem.HistoryGroupId = SequentialGuid.NewGuid();
                }

                // ExternalId is passed on only when it is set, either by the branch above or
                // already on the item. Otherwise null is passed.
                vibItemRepository.CreateTreatmentIfNeeded(vibItem.HistoryGroupId, patientId, vibItem.ExternalId != null ? vibItem.ExternalId.Value : (Guid?)null);
                // The active-ingredient list is built last, after the prescription and its
                // properties are final.
                this.vibItemBuilder.CreateVirkestoffList(vibItem);

                yield return vibItem;
            }
        }

        /// <summary>
        /// An item counts as registration-only when any of the five drug forms in the prescription,
        /// brand, package, substance, dose or mixture, belongs to prescription group K. A null
        /// resept, a missing Forskrivning or no group K match gives ImportedPrescription.
        /// </summary>
        private static CodedString GetPrescriptionTypeFromMultidoseResept(MultidoseResept resept)
        {
            if (resept?.ReseptDokLegemiddel?.Forskrivning != null && (
                (resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare?.Reseptgruppe != null && resept.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare.Reseptgruppe.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V) ||
                (resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning?.Reseptgruppe != null && resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Reseptgruppe.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V) ||
                (resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff?.Reseptgruppe != null && resept.ReseptDokLegemiddel.Forskrivning.LegemiddelVirkestoff.Reseptgruppe.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V) ||
                (resept.ReseptDokLegemiddel.Forskrivning.Legemiddeldose?.Reseptgruppe != null && resept.ReseptDokLegemiddel.Forskrivning.Legemiddeldose.Reseptgruppe.V == CodingSystems.PrescriptionGroup.ReseptGruppeK.V) ||
                (resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding != null && resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.GetReseptgruppe() == CodingSystems.PrescriptionGroup.ReseptGruppeK)))
                return CodingSystems.PrescriptionType.RegistrationOnly;
            return CodingSystems.PrescriptionType.ImportedPrescription;
        }

        /// <summary>
        /// Builds a complete VibItem in memory without saving it or creating a treatment. setStatus
        /// is false here, so the system ShouldBeIncludedInLib question is added only when the entry
        /// already has questions. Those questions stay on the MultidoseResept, and the item's own
        /// Questions below are mapped straight from the entry without it.
        /// </summary>
        public VibItem CreateUnpersistedVibItem(EnkeltoppforingLIB eVib, PatientItem patient, bool forImport, CodedString state, CodedString reseptStatus, string pharmacyHerId)
        {
            var multidoseResept = this.CreateMultidoseResept(eVib, false, pharmacyHerId);

            var vibItem = new VibItem
            {
                ExternalId = Guid.Parse(eVib.Id),
                PrescriptionCreateTime = clock.Now,
                PrescriptionType = GetPrescriptionTypeFromMultidoseResept(multidoseResept),
                IsHeadOfHistoryChain = true,
                PatientId = patient.Id,
                InVib = !forImport,
                CurrentState = state ?? VibItemStates.Start,
                PrescriptionProperties = new PrescriptionProperties
                {
                    InstitutedBy = this.GetM25InstitutedBy(eVib)
                },
                DeliveryInfo = new DeliveryInfo(),
                ErrorInfo = new ErrorInfo(),
                M5Info = new M5Info(),
                M15Item = new List<M15Item>(),
                PreviousVibItemId = Guid.Empty,
                TreatmentStartDate = eVib.DatoOppstart,
                TreatmentStop = Samstemming.Utilities.ConvertSeponering(eVib.Seponering, Samstemming.Utilities.ConvertReseptDokLegemiddel(eVib.ReseptDokLegemiddelB64, converter), Samstemming.Utilities.StoppedByExternalUser(eVib)),
                MedicationWarningIgnoreList = new List<Guid>(),
                AntiCoagulantDosingProperties = new AntiCoagulantDosingProperties(),
                IsAnticoagulant = false,
                ReseptStatus = reseptStatus,
                Prescriber = this.GetM25Prescriber(eVib),
                Questions = eVib.Sporsmal != null && eVib.Sporsmal.Any() ? eVib.Sporsmal.Select(y => new PrescriptionQuestion
                {
                    Id = SequentialGuid.NewGuid(),
                    Type = CodingSystems.PrescriptionQuestionTypesKodeverk.All.FirstOrDefault(z => z.V == y.Kode.V),
                    Comment = !string.IsNullOrEmpty(y.Merknad) ? y.Merknad : null,
                    Timestamp = y.Tidspunkt != DateTime.MinValue ? y.Tidspunkt : this.clock.Now,
                    Institution = y.Mottaker,
                    Pharmacy = y.Stiller
                }).ToList() : new List<PrescriptionQuestion>(),
                MultidosePrescriptionType = CodingSystems.VibItemTypeM25.FromValue(eVib.Type.V)
            };

            // UpdateM1 attaches the prescription generated for this patient. The Dssn line below
            // reads it through vibItem.Prescription, so this call must come first.
            vibItem.UpdateM1(this.reseptGenerator.NewReseptForMultidoseApiPrescriptions(multidoseResept, patient));
            vibItem.PrescriptionProperties.Dssn = vibItem.PrescriptionProperties.Dssn == null ? vibItem.Prescription.ReseptDokLegemiddel?.Forskrivning?.DosVeiledEnkel : null;
            // Replaces the clock time set in the initializer with the entry's SistEndret, which
            // matches the persisted path.
            vibItem.PrescriptionCreateTime = multidoseResept.PrescriptionDate;
            vibItem.TreatmentStartDate = multidoseResept.TreatmentStart;
            this.vibItemBuilder.CreateVirkestoffList(vibItem);

            return vibItem;
        }

        /// <summary>
        /// Materialised with ToList so each entry is converted exactly once, even if the result is
        /// enumerated more than once.
        /// </summary>
        public IEnumerable<VibItem> CreateUnpersistedVibItem(IEnumerable<EnkeltoppforingLIB> eVibs, PatientItem patient, bool forImport, CodedString state, CodedString reseptStatus, string pharmacyHerId)
        {
            return eVibs.Select(x => CreateUnpersistedVibItem(x, patient, forImport, state, reseptStatus, pharmacyHerId)).ToList();
        }

        /// <summary>
        /// Unlike CreateMultidoseResept, this lookup accepts a prescriber with no HprId and uses an
        /// empty string for the id. It returns null when there is no role list or no prescriber
        /// role.
        /// </summary>
        private Prescriber GetM25Prescriber(EnkeltoppforingLIB item)
        {
            if(item.Rolle != null && item.Rolle.Any(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.Prescriber.V))
            {
                var role = item.Rolle.First(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.Prescriber.V);
                var helseperson = role.Helseperson;
                return new Prescriber(FormatFullName.GetFullName(helseperson.Fornavn, string.Empty, helseperson.Etternavn, this.serverConfiguration.ShowLastNameFirstInFullName), helseperson.HprId != null ? helseperson.HprId.Id : string.Empty);
            }
            return null;
        }

        /// <summary>
        /// Uses the first role coded TreatmentStartedBy. Its person and organisation are copied
        /// field by field into new M1 Helseperson and Organisasjon objects, and either one is null
        /// when the role lacks it. Returns null when no such role exists.
        /// </summary>
        private InstitutedBy GetM25InstitutedBy(EnkeltoppforingLIB item)
        {
            if (item.Rolle != null && item.Rolle.Any(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.TreatmentStartedBy.V))
            {
                var helseperson = item.Rolle.FirstOrDefault(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.TreatmentStartedBy.V).Helseperson;
                var organisasjon = item.Rolle.FirstOrDefault(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.TreatmentStartedBy.V).Organisasjon;

                return new InstitutedBy()
                {
                    Helseperson = helseperson == null ? null : new Helseperson()
                    {
                        Fornavn = helseperson.Fornavn,
                        Etternavn = helseperson.Etternavn,
                        HprId = helseperson.HprId,
                        Spesialitet = helseperson.Spesialitet,
                    },
                    Organisasjon = organisasjon == null ? null : new Organisasjon()
                    {
                        HerId = organisasjon.HerId,
                        Dept = organisasjon.Dept,
                        Inst = organisasjon.Inst,
                        InstitusjonsID = organisasjon.InstitusjonsID,

                    }
                };
            }
            return null;
        }
    }
}
