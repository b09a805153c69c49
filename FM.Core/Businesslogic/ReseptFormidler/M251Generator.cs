/*
 * Builds the M251 medication-list document (LegemidlerIBruk) for a patient and wraps it in a
 * message header, either ready for signing and addressed to Rf, or unsigned for a medication
 * review. RequestM251 gathers patient roles, allergies and list entries; the entries come from
 * GetVib, which loads the patient's vib items, drops items by a series of rules, and merges them
 * with entries from the last received M251/M252/M253 messages, linked items and stored duplicates.
 * For each item the helpers work out type, resept id, expiry, stop, roles, questions and
 * last-changed time. The vibChain and currentMedication arguments are passed by ref so one
 * prescription's history chain and medication are fetched once and shared by the helpers. All
 * results are finally keyed by entry Id, and the copy with the latest SistEndret wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.DocumentConverter.V25ToV24;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.KritiskInformasjon.V2013_04_25;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.RefNumbers;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Repositories;
using FM.Core.Utilities;
using Legemiddelblanding = FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelblanding;
using MsgHeadCS = FM.Common.DataModel.MsgHead.V2006_05_24.CS;
using Helseperson = FM.Common.DataModel.M251.V2013_10_08.Helseperson;
using Organisasjon = FM.Common.DataModel.M251.V2013_10_08.Organisasjon;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// Holds only injected collaborators and no per-call state, so each request method reads
    /// everything it needs from repositories and the clock at call time.
    /// </summary>
    public class M251Generator : IM251Generator
    {
        #region Fields

        private readonly IMsgHeadGenerator generator;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IWcfFreeTextMedicationService freeTextMedicationService;
        private readonly IWcfMedicationService medicationService;
        private readonly IWcfPreparationService preparationService;
        private readonly IUserInformation userInformation;
        private readonly IUserRepository userRepository;
        private readonly ILegemiddelRepository legemiddelRepository;
        /// <summary>
        /// Source of earlier M25 messages: the previous M251/M252/M253, the last received dates,
        /// forwarded questions and stored duplicate entries.
        /// </summary>
        private readonly IM25MessagesRepository m25MessagesRepository;
        /// <summary>
        /// Every "now" and "today" in this class comes from this clock, including the retention
        /// cut-off for stopped items and question timestamps that have no value.
        /// </summary>
        private readonly IClock clock;
        /// <summary>
        /// Read for IgnorePllCave (allergies), EReseptV25 (lock handling, document version) and
        /// SendNotificationsToDoctors (stopper role).
        /// </summary>
        private readonly IServerConfiguration serverConfiguration;
        /// <summary>
        /// Used only in GetReseptDok, and only when EReseptV25 is off, to convert the
        /// ReseptDokLegemiddel XML before it is encoded.
        /// </summary>
        private readonly IM1V25ToV24DocumentConverter documentConverter;
        private readonly IPatientRepository patientRepository;
        private readonly IProvideReferenceNumber provideReferenceNumber;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IProvidePrescriberInfo prescriberInfo;
        private readonly ICheckUserPrivilege userPrivilege;
        /// <summary>
        /// Used only to parse the ReseptDok bytes from a previous entry back into an object, so it
        /// can be compared with the current item.
        /// </summary>
        private readonly IRootDocumentConverter converter;
        #endregion

        #region Constructors

        /// <summary>
        /// Stores each dependency as given; nothing is checked for null, so a missing service fails
        /// only when a path first uses it.
        /// </summary>
        public M251Generator(IMsgHeadGenerator generator, IVibItemRepository vibItemRepository, IWcfFreeTextMedicationService freeTextMedicationService, IWcfMedicationService medicationService, IWcfPreparationService preparationService, IUserInformation userInformation, IUserRepository userRepository, ILegemiddelRepository legemiddelRepository, IM25MessagesRepository m25MessagesRepository, IClock clock, IServerConfiguration serverConfiguration, IM1V25ToV24DocumentConverter documentConverter, IPatientRepository patientRepository, IProvideReferenceNumber provideReferenceNumber, IInstitutionInformation institutionInformation, IProvidePrescriberInfo prescriberInfo, ICheckUserPrivilege userPrivilege, IRootDocumentConverter converter)
        {
            this.generator = generator;
            this.vibItemRepository = vibItemRepository;
            this.freeTextMedicationService = freeTextMedicationService;
            this.medicationService = medicationService;
            this.preparationService = preparationService;
            this.userInformation = userInformation;
            this.userRepository = userRepository;
            this.legemiddelRepository = legemiddelRepository;
            this.m25MessagesRepository = m25MessagesRepository;
            this.clock = clock;
            this.serverConfiguration = serverConfiguration;
            this.documentConverter = documentConverter;
            this.patientRepository = patientRepository;
            this.provideReferenceNumber = provideReferenceNumber;
            this.institutionInformation = institutionInformation;
            this.prescriberInfo = prescriberInfo;
            this.userPrivilege = userPrivilege;
            this.converter = converter;
        }

        #endregion

        #region Requests

        /// <summary>
        /// Builds the full M251 for sending to Rf. newReseptIds lets the caller force a resept id
        /// for particular vib items, and forwardQuestions switches each entry's Sporsmal from
        /// locally loaded answers to questions copied from the latest M25 message. The result is
        /// created with NewMsgHeadReadyForSigning, together with organisationResponsible and a
        /// reference to a parent message.
        /// </summary>
        public MsgHead RequestM251(PatientItem patient, Organisation organisationResponsible, 
            IList<NewReseptId> newReseptIds, bool forwardQuestions)
        {
            // May be null when the patient has no multidose doctor; GetVibRoles, GetVib and the
            // Vikar test all allow for that.
            var vibDoctorsAndPllContract = patient.GetMultidoseDoctor(clock);
            var generalComment = patientRepository.GetM25GeneralCommentToSend(patient.Id);
            // Vikar is True only when the multidose doctor has a local user and the doctor's Hpr
            // differs from the current user's HprId; in every other case, including no multidose
            // doctor, it is False.
            var choord = new LegemidlerIBruk
            {
                Rolle = this.GetVibRoles(patient, vibDoctorsAndPllContract),
                EnkeltoppforingLIB = this.GetVib(patient, newReseptIds, forwardQuestions, vibDoctorsAndPllContract),
                Allergi = this.GetPatientAllergies(patient),
                Vikar = vibDoctorsAndPllContract?.LocalUser != null && vibDoctorsAndPllContract.Hpr != userInformation.HprId
                    ? CodingSystems.Boolean.True
                    : CodingSystems.Boolean.False,
                Merknad = generalComment?.Message
            };
            // Passed through as the message's reference to an earlier message; it is looked up by
            // patient id and may be whatever the repository returns.
            var reference = this.patientRepository.GetRefToParent(patient.Id);
            return generator.NewMsgHeadReadyForSigning(
                CodingSystems.MessageType.MessageTypeM251(),
                patient,
                choord,
                MsgHeadReceiver.Rf,
                organisationResponsible,
                null,
                reference);
        }

        /// <summary>
        /// Builds a lighter M251 for medication review: entries from GetVibForMedicationReview and
        /// allergies only, with no roles, Vikar or general comment. It goes through NewMsgHead
        /// instead of the signing path and gets no receiver or reference.
        /// </summary>
        public MsgHead RequestM251ForMedicationReview(PatientItem patient)
        {
            var choord = new LegemidlerIBruk
            {
                EnkeltoppforingLIB = this.GetVibForMedicationReview(patient),
                Allergi = this.GetPatientAllergies(patient)
            };
            return generator.NewMsgHead(CodingSystems.MessageType.MessageTypeM251(), patient?.Patient, choord);
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Loads the patient's stored duplicate prescriptions from earlier M25 messages and
        /// converts each to the M251 entry type. GetVib merges them last, so a duplicate replaces a
        /// computed entry with the same Id only when its SistEndret is strictly newer.
        /// </summary>
        private List<EnkeltoppforingLIB> GetDuplicateMessages(PatientItem patient)
        {
            return this.m25MessagesRepository.GetAllM25DuplicatePrescriptionsForPatient(patient.Id)
                .Select(x => ConvertEnkeltoppforingLib(x)).ToList();
        }

        /// <summary>
        /// Copies one entry from the M25 model into the M251 model field by field. Seponering
        /// becomes a new object, or stays null when the source has none; roles and questions go
        /// through ConvertRolle and ConvertSporsmal, which filter and may return null.
        /// </summary>
        private static EnkeltoppforingLIB ConvertEnkeltoppforingLib(
            FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB enkeltoppforingLib)
        {
            var eLib = new EnkeltoppforingLIB
            {
                Id = enkeltoppforingLib.Id,
                ReseptId = enkeltoppforingLib.ReseptId,
                Type = enkeltoppforingLib.Type,
                DatoOppstart = enkeltoppforingLib.DatoOppstart,
                ReseptDokLegemiddelB64 = enkeltoppforingLib.ReseptDokLegemiddelB64,
                SistEndret = enkeltoppforingLib.SistEndret,
                Rolle = ConvertRolle(enkeltoppforingLib.Rolle),
                Sporsmal = ConvertSporsmal(enkeltoppforingLib.Sporsmal),
                Seponering = enkeltoppforingLib.Seponering == null
                    ? null
                    : new Seponering()
                    {
                        Arsak = enkeltoppforingLib.Seponering.Arsak,
                        Merknad = enkeltoppforingLib.Seponering.Merknad,
                        Tidspunkt = enkeltoppforingLib.Seponering.Tidspunkt
                    },
                UtlopsdatoResept = enkeltoppforingLib.UtlopsdatoResept
            };

            return eLib;
        }

        /// <summary>
        /// Returns null for a null or empty list. Otherwise keeps only questions with a non-null
        /// Kode that appears in PrescriptionQuestionTypesKodeverk.All, so the result can be an
        /// empty list rather than null when every question is filtered out. Each answer is copied
        /// into a new SvarLocalType.
        /// </summary>
        private static IList<Sporsmal> ConvertSporsmal(
            IList<FM.Common.DataModel.M25.V2013_10_08.Sporsmal> sporsmal)
        {
            if (sporsmal == null || !sporsmal.Any())
            {
                return null;
            }

            return sporsmal.Where(x =>
                x.Kode != null && CodingSystems.PrescriptionQuestionTypesKodeverk.All.Contains(x.Kode))
                .Select(x => new Sporsmal
                {
                    Kode = x.Kode,
                    Merknad = x.Merknad,
                    Mottaker = x.Mottaker,
                    Stiller = x.Stiller,
                    Svar = x.Svar == null
                        ? (Sporsmal.SvarLocalType) null
                        : new Sporsmal.SvarLocalType()
                        {
                            Kode = x.Svar.Kode,
                            Merknad = x.Svar.Merknad
                        },
                    Tidspunkt = x.Tidspunkt
                }).ToList();
        }

        /// <summary>
        /// Drops roles that carry neither a non-blank HprId on the person nor a non-blank HerId on
        /// the organisation, and returns null if none remain. For each kept role, the person and
        /// organisation parts are copied only when their own id is present, so a role kept for its
        /// HerId gets a null Helseperson when its HprId is missing.
        /// </summary>
        private static IList<Rolle> ConvertRolle(
            IList<FM.Common.DataModel.M25.V2013_10_08.Rolle> roller)
        {
            if (roller == null || !roller.Any())
            {
                return null;
            }

            var validRoles = roller
                .Where(rolle => (rolle.Helseperson?.HprId != null
                                 && !string.IsNullOrWhiteSpace(rolle.Helseperson.HprId.Id)) ||
                                (rolle.Organisasjon?.HerId != null
                                 && !string.IsNullOrWhiteSpace(rolle.Organisasjon.HerId.Id))).ToList();
            if (!validRoles.Any())
            {
                return null;
            }

            return validRoles.Select(rolle => new Rolle
            {
                Rolle1 = rolle.Rolle1,
                Helseperson = rolle.Helseperson?.HprId != null && !string.IsNullOrEmpty(rolle.Helseperson.HprId.Id)
                    ? new Helseperson
                    {
                        Etternavn = rolle.Helseperson.Etternavn,
                        Fornavn = rolle.Helseperson.Fornavn,
                        HprId = rolle.Helseperson.HprId,
                        Spesialitet = rolle.Helseperson.Spesialitet
                    }
                    : null,
                Organisasjon = rolle.Organisasjon?.HerId != null &&
                               !string.IsNullOrEmpty(rolle.Organisasjon.HerId.Id)
                    ? new Organisasjon()
                    {
                        Dept = rolle.Organisasjon.Dept,
                        HerId = rolle.Organisasjon.HerId,
                        Inst = rolle.Organisasjon.Inst,
                        InstitusjonsID = rolle.Organisasjon.InstitusjonsID
                    }
                    : null
            }).ToList();
        }

        #region GetPatientAllergies

        /// <summary>
        /// Returns null when IgnorePllCave is set, so the message has no Allergi element at all.
        /// Otherwise only active caves at the head of their chain are sent. Empty reaction and
        /// source codes default to CaveReactionTypes.C20 and CaveKilde.C6. A disproved cave sends
        /// Avkreftet = true and its DisprovedComment; any other cave sends its Description with
        /// Avkreftet left null rather than false.
        /// </summary>
        private IList<Allergi> GetPatientAllergies(PatientItem patient)
        {
            IList<Allergi> allergier = null;
            if (!this.serverConfiguration.IgnorePllCave)
            {
                allergier = patient.CaveInfo
                    .Where(cave => cave.IsHeadOfCaveChain && cave.IsActive)
                    .Select(cave => new Allergi
                    {
                        Reaksjon = CodedValue.IsNullOrEmpty(cave.Reaksjon)
                            ? CodingSystems.CaveReactionTypes.C20
                            : cave.Reaksjon,
                        Avkreftet = cave.Disproved ? (bool?) true : null,
                        Kommentar = cave.Disproved ? cave.DisprovedComment : cave.Description,
                        Oppdatert = cave.UpdatedTimestamp,
                        Kilde = CodedValue.IsNullOrEmpty(cave.Kilde) ? CodingSystems.CaveKilde.C6 : cave.Kilde,
                        Legemiddelreaksjon = this.GetLegemiddelReaksjon(cave)
                    }).ToList();
            }
            return allergier;
        }

        /// <summary>
        /// Fills the drug part of an allergy from the first identifier present, in priority order:
        /// brand name id, then active substance id, then ATC code. Only one branch runs, and with
        /// none of them the empty Legemiddelreaksjon is still returned.
        /// </summary>
        private Legemiddelreaksjon GetLegemiddelReaksjon(CaveInfo caveInfo)
        {
            var legemiddelReaksjon = new Legemiddelreaksjon();
            if (!string.IsNullOrWhiteSpace(caveInfo.BrandNameId))
            {
                // The brand-name lookup supplies the name and ATC. When it finds nothing or has a
                // blank Varenavn, the cave's own Name is used, and a blank result becomes null.
                var brandName = this.legemiddelRepository.GetLegemiddelMerkevare(caveInfo.BrandNameId);
                var brandNameName = brandName?.LegemiddelMerkevare == null ||
                                    string.IsNullOrWhiteSpace(brandName.LegemiddelMerkevare.Varenavn)
                    ? caveInfo.Name
                    : brandName.LegemiddelMerkevare.Varenavn;

                legemiddelReaksjon.MerkevareId = caveInfo.BrandNameId;
                legemiddelReaksjon.Varenavn = !string.IsNullOrWhiteSpace(brandNameName)
                    ? brandNameName
                    : null;
                // The brand's ATC is used only when it has a value and the reaction is not to an
                // inactive ingredient. For an inactive-ingredient reaction the cave's stored
                // BrandNameAtc is sent even if the brand has an ATC.
                legemiddelReaksjon.Atc = brandName?.LegemiddelMerkevare != null &&
                                         brandName.LegemiddelMerkevare.Atc != null &&
                                         !string.IsNullOrWhiteSpace(brandName.LegemiddelMerkevare.Atc.V) &&
                                         !caveInfo.InactiveSubstanceReaction
                    ? (CodedValue)brandName.LegemiddelMerkevare.Atc
                    : caveInfo.BrandNameAtc;

                // Set to true only for inactive-ingredient reactions; otherwise left null so the
                // element is absent instead of false.
                legemiddelReaksjon.Hjelpestoffreaksjon = caveInfo.InactiveSubstanceReaction ? (bool?)true : null;
            }
            else if (!string.IsNullOrWhiteSpace(caveInfo.ActiveSubstanceId))
            {
                // Substance reactions send one-element lists pairing the cave's name with its
                // substance id.
                legemiddelReaksjon.Virkestoff = new List<string> { caveInfo.Name };
                legemiddelReaksjon.VirkestoffId = new List<string> { caveInfo.ActiveSubstanceId };
            }
            else if (caveInfo.ATC != null && !string.IsNullOrWhiteSpace(caveInfo.ATC.V))
            {
                legemiddelReaksjon.Atc = caveInfo.ATC;
                // A bare ATC code gets a display name: the cave name, or "Ukjent" when the name is
                // blank.
                if(string.IsNullOrEmpty(legemiddelReaksjon.Atc.DN))
                {
                    legemiddelReaksjon.Atc.DN = string.IsNullOrWhiteSpace(caveInfo.Name)
                        ? "Ukjent"
                        : caveInfo.Name;
                }
            }

            return legemiddelReaksjon;
        }
        #endregion

        #region GetVibRoles

        /// <summary>
        /// Collects up to three patient-level roles: multidose doctor, fastlege and PLO contact.
        /// Returns null, not an empty list, when none apply.
        /// </summary>
        private IList<Rolle> GetVibRoles(PatientItem patient,
            MultiDoseDoctor mdDoctor)
        {
            var rolle = new List<Rolle>();
            if (mdDoctor != null)
            {
                Helseperson myHelseperson;
                // A local user with an HprId is preferred. Failing that, the multidose doctor
                // record is used if it has a HerId; with neither, no multidose-doctor role is
                // added.
                if (mdDoctor.LocalUser != null && !string.IsNullOrEmpty(mdDoctor.LocalUser.HprId))
                    myHelseperson = new Helseperson(mdDoctor.LocalUser);
                else if (!string.IsNullOrEmpty(mdDoctor.HerId))
                {
                    myHelseperson = new Helseperson(mdDoctor);
                }
                else
                {
                    myHelseperson = null;
                }

                if (myHelseperson != null)
                {
                    rolle.Add(new Rolle
                    {
                        Rolle1 = CodingSystems.RoleToPatientM25.MultidoseDoctor,
                        Helseperson = myHelseperson
                    });
                }
            }
            if (!string.IsNullOrWhiteSpace(patient.FastlegeHprId))
            {
                // When the current user is the patient's fastlege, that user object is reused and
                // no second lookup by HprId is made. The role is added only if a user with a
                // non-empty HprId is found.
                var currentUser = this.userRepository.GetUserByUserId(this.userInformation.UserId);
                var fastlege = currentUser.HprId == patient.FastlegeHprId
                    ? currentUser
                    : this.userRepository.GetUserByHprId(patient.FastlegeHprId);

                if (fastlege != null && !string.IsNullOrEmpty(fastlege.HprId))
                {
                    rolle.Add(new Rolle
                    {
                        Rolle1 = CodingSystems.RoleToPatientM25.Fastlege,
                        Helseperson = new Helseperson(fastlege)
                    });
                }
            }

            // The PLO unit is named only when the patient is PLO-managed or has another contract
            // (a null WithAnotherContract counts as false), and only when the unit has a HerId.
            if (patient.PloInfo != null && ((patient.PloInfo.WithAnotherContract.GetValueOrDefault() || patient.PloInfo.PloManaged) &&
                                            patient.PloInfo.PloUnit != null && !string.IsNullOrEmpty(patient.PloInfo.PloUnit.HerId)))
            {
                rolle.Add(new Rolle
                {
                    Rolle1 = CodingSystems.RoleToPatientM25.PloContact,
                    Organisasjon = new Organisasjon(patient.PloInfo.PloUnit)
                });
            }

            if(!rolle.Any())
            {
                return null;
            }

            return rolle;
        }
        #endregion

        #region GetVibItemsFromLastM251

        /// <summary>
        /// Loads the entries of the latest M25 message before now and wraps each as a
        /// PreviousM25Items for matching in GetVib. If that message is an M251, its entries are
        /// used directly. If it is an M252 or M253, its entries are taken, each is given the stop
        /// from the same-Id entry of the previous M251, and then M251 entries missing from it are
        /// appended. An empty list is returned when there is no previous message.
        /// </summary>
        private IEnumerable<PreviousM25Items> GetVibItemsFromLastM251(PatientItem patient)
        {
            // The same timestamp is used for the message lookups and for the retention check
            // below, so every entry is judged against one "now".
            var currentDate = this.clock.Now;
            var retVal = new List<PreviousM25Items>();
            var previousM25 = this.m25MessagesRepository.GetPreviousM25(patient.Id, currentDate);
            if (previousM25?.M25Message != null)
            {
                var msg = (MsgHead)previousM25.M25Message;

                List<EnkeltoppforingLIB> eLibs = null;
                List<EnkeltoppforingLIB> m251Libs = null;
                // For an M251, m251Libs stays null, and the M252/M253 branches below do not run.
                if (msg.MessageClassType == CodingSystems.MessageType.MessageTypeM251())
                {
                    var m251 = msg.FindSingleDocument<LegemidlerIBruk>();
                    eLibs = m251?.EnkeltoppforingLIB == null || !m251.EnkeltoppforingLIB.Any()
                        ? new List<EnkeltoppforingLIB>()
                        : m251.EnkeltoppforingLIB.ToList();
                }
                else
                {
                    // For anything other than an M251, the previous M251 is loaded separately so
                    // its stop data and extra entries can be merged into the M252/M253 entries
                    // below.
                    var previousM251 = this.m25MessagesRepository.GetPreviousM251(patient.Id, currentDate);
                    if (previousM251?.M25Message != null)
                    {
                        var m251 = ((MsgHead)previousM251.M25Message).FindSingleDocument<LegemidlerIBruk>();
                        m251Libs = m251?.EnkeltoppforingLIB == null || !m251.EnkeltoppforingLIB.Any()
                            ? new List<EnkeltoppforingLIB>()
                            : m251.EnkeltoppforingLIB.ToList();
                    }
                }

                if (msg.MessageClassType == CodingSystems.MessageType.MessageTypeM252())
                {
                    var m252 = msg.FindSingleDocument<FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk>();
                    // AddFromM251 replaces the stop of every M252 entry with the stop of the
                    // same-Id M251 entry, so the M252's own Seponering is not kept.
                    eLibs = m252?.EnkeltoppforingLIB == null || !m252.EnkeltoppforingLIB.Any()
                        ? new List<EnkeltoppforingLIB>()
                        : m252.EnkeltoppforingLIB.Select(x => AddFromM251((EnkeltoppforingLIB)x, m251Libs)).ToList();

                    if (m251Libs != null)
                    {
                        // If you add M251 PLLs that are not in last M252, these should be added to your log. The user might have forgotten to stop
                        // a few items earlier and then sent a 251 to pharmacy
                        eLibs.AddRange(m251Libs.Where(x => eLibs.All(y => y.Id != x.Id)));
                    }
                }
                else if (msg.MessageClassType == CodingSystems.MessageType.MessageTypeM253())
                {
                    var m253 = msg.FindSingleDocument<FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk>();
                    // Same merge as for the M252: stops come from the previous M251, and M251-only
                    // entries are appended after the M253's own entries.
                    eLibs = m253?.EnkeltoppforingLIB == null || !m253.EnkeltoppforingLIB.Any()
                        ? new List<EnkeltoppforingLIB>()
                        : m253.EnkeltoppforingLIB.Select(x => AddFromM251((EnkeltoppforingLIB) x, m251Libs)).ToList();

                    if (m251Libs != null)
                    {
                        // If you add M251 PLLs that are not in last M253, these should be added to your log. The user might have forgotten to stop
                        // a few items earlier and then sent a 251 to pharmacy
                        eLibs.AddRange(m251Libs.Where(x => eLibs.All(y => y.Id != x.Id)));
                    }
                }
                foreach (var eLib in eLibs)
                {
                    var item = new PreviousM25Items
                    {
                        Id = eLib.Id,
                        ReseptId = eLib.ReseptId,
                        LibItem = eLib,
                        SistEndret = eLib.SistEndret
                    };

                    // An entry is flagged only if its stop time has passed and no earlier entry
                    // with the same Id is already in the result, so of duplicate Ids only the
                    // first can be flagged. Every entry is still added.
                    if (eLib.Seponering != null && eLib.Seponering.Tidspunkt < currentDate
                                                && retVal.All(x => x.Id != eLib.Id))
                    {
                        // The flag is set only inside the retention window. For example, if
                        // StopDateRetentionMonths were 3, an entry stopped one month ago is
                        // flagged StoppedOrDeleted and one stopped four months ago is not.
                        if (eLib.Seponering.Tidspunkt.AddMonths(SamstemmingConstants.StopDateRetentionMonths) >
                            currentDate)
                        {
                            item.StoppedOrDeleted = true;
                        }
                    }
                    retVal.Add(item);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Changes the passed entry in place and returns it. When m251Libs is null or no entry has
        /// the same Id, the entry's Seponering is set to null, which clears any stop it carried.
        /// </summary>
        private static EnkeltoppforingLIB AddFromM251(EnkeltoppforingLIB eLib, IEnumerable<EnkeltoppforingLIB> m251Libs)
        {
            eLib.Seponering = m251Libs?.FirstOrDefault(x => x.Id == eLib.Id)?.Seponering;

            return eLib;
        }

        #endregion

        /// <summary>
        /// Builds entries for the review message from current vib items only. No previous-message
        /// merge, Seponering, questions or forced resept ids are used, and SistEndret starts from
        /// now because no earlier value is passed.
        /// </summary>
        private IList<EnkeltoppforingLIB> GetVibForMedicationReview(PatientItem patient)
        {
            var currentDateTime = this.clock.Now;
            var vib = this.vibItemRepository
                .LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patient.Id)
                .ToList();

            // A deleted item is dropped if it is discarded or if any other item shares its
            // HistoryGroupId. A deleted item therefore survives only when it is alone in its chain
            // and not discarded.
            vib.RemoveAll(x => x.IsDeleted && (x.IsDiscarded || vib.Any(y => y.HistoryGroupId == x.HistoryGroupId && y.Id != x.Id)));

            // Unlike GetVib, the review path requires InVib, so items outside the list are never
            // sent.
            var vibItems = vib.Where(v => v.IsLib && !v.IsVaccine && v.InVib).ToList();

            // Drops items stopped actively by a user or whose stop date is before today; a stop
            // dated today that was not set actively keeps the item.
            vibItems.RemoveAll(this.IsStoppedActivelyOrBeforeToday);

            var retVal = new List<EnkeltoppforingLIB>();
            foreach (var prescription in vibItems)
            {
                var vibChain = new List<M251VibItem>();
                object currentMedication = null;
                var type = GetPrescriptionType(prescription, ref vibChain, ref currentMedication);
                var reseptId = GetReseptId(prescription, ref vibChain, patient, type);
                retVal.Add(new EnkeltoppforingLIB
                {
                    Id = prescription.ExternalId == null
                        ? prescription.HistoryGroupId.ToString()
                        : prescription.ExternalId.ToString(),
                    Type = type,
                    ReseptId = reseptId,
                    UtlopsdatoResept = GetUtlopsdatoResept(prescription, ref vibChain, type),
                    SistEndret = GetSistEndret(prescription, reseptId, null, currentDateTime),
                    DatoOppstart = prescription.TreatmentStartDate,
                    Rolle = GetRoleForPrescription(prescription),
                    ReseptDokLegemiddelB64 = GetReseptDok(prescription)
                });
            }

            // Deduplicates by entry Id. Items in the same chain collapse to the one with the
            // latest SistEndret.
            return ConvertToDictionary(retVal).Values.ToList();
        }

        /// <summary>
        /// Produces the entries for RequestM251. It narrows the patient's vib items through several
        /// removal rules, adds back recently stopped items, and swaps locked items for their latest
        /// unlocked version. Each remaining item then either reuses or rebuilds the matching entry
        /// from the previous M251. Entries for items replaced by linking, and previously sent
        /// stopped entries, are added when Rf has not answered the last M251. Stored duplicates are
        /// merged last, with the latest SistEndret winning per Id.
        /// </summary>
        private IList<EnkeltoppforingLIB> GetVib(PatientItem patient, 
            IEnumerable<NewReseptId> newReseptIds,
            bool forwardQuestions,
            MultiDoseDoctor mdDoctor)
        {
            var vib = vibItemRepository
                .LoadActiveAndFutureStoppedAndPendingRecallVibItemsForM251(patient.Id)
                .ToList();
            
            vib.RemoveAll(x => x.IsDeleted && (x.IsDiscarded || vib.Any(y => y.HistoryGroupId == x.HistoryGroupId && y.Id != x.Id)));

            var currentDateTime = this.clock.Now;

            // The last received M251 and M253 dates feed the stopped-item query, the stop
            // calculation and the linking query. The last M252/M253 date is only used to decide
            // whether the last M251 is still unanswered.
            var lastM251DateAndLastM253Date = this.m25MessagesRepository.GetLastReceivedM25Dates(patient.Id);
            var dateOfLastM252M253ForPatient = this.m25MessagesRepository.GetDateOfLastM252OrM253ForPatient(patient.Id);

            var lastM251Date = lastM251DateAndLastM253Date.LastM251Date;
            var lastM253Date = lastM251DateAndLastM253Date.LastM253Date;

            vib.RemoveAll(x => x.IsDeleted && vib.Any(y => y.HistoryGroupId == x.HistoryGroupId && y.Id != x.Id));

            // Cut-off for stopped items: now minus StopDateRetentionMonths. Items whose computed
            // stop is at or before it are skipped further down.
            var removeStoppedWertOlderThan = this.clock.Now.AddMonths(-SamstemmingConstants.StopDateRetentionMonths);
            // Ids of stopped, not deleted lib items for the patient, bounded by the cut-off and
            // the last M251/M253 dates. They are candidates to be re-added to the list below.
            var pllStoppedInvibLibIds =
                this.vibItemRepository.LoadStoppedNotDeletedLibItemsForPllPatientSince(
                    patient.Id,
                    removeStoppedWertOlderThan,
                    lastM251Date,
                    lastM253Date);

            // Remove trash that might be in db, only PLLs that are already sent two times before and never added anywhere else
            vib.RemoveAll(x =>
                (x.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription ||
                x.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly) &&
                !x.InVib && !x.IsDeleted &&
                (x.Questions == null || x.Questions.All(q => q.Sent.GetValueOrDefault(false))));

            // Electronic prescriptions that are pending M5 or recalled from Rf are dropped when
            // they are outside the list or were deleted on the user's own initiative.
            vib.RemoveAll(x =>
                ((x.DeletionInfo?.DeletedForReason == CodingSystems.VibItemDeletionReason.ByOwnInitiative.V ||
                  !x.InVib) &&
                 (x.CurrentState == VibItemStates.M5Pending || x.CurrentState == VibItemStates.RecalledRf)) &&
                x.PrescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription);

            // Loaded once and used for matching each item, for deciding which stopped items to
            // re-add, for items replaced by linking, and for the final re-send step.
            var previousM251Items = this.GetVibItemsFromLastM251(patient).ToList();

            // A stopped item is added back only if it has been in vib at some time, or if its
            // external id matches an entry of the previous message. Stopped items that never
            // reached the list stay out.
            if (pllStoppedInvibLibIds?.Count > 0)
            {
                var pllStoppedVibItems = pllStoppedInvibLibIds.Select(x => x.VibItemId).ToList();
                pllStoppedVibItems.ForEach(x =>
                {
                    var item = this.vibItemRepository.LoadVibItemById(x, true, true, false);
                    if (item != null)
                    {
                        if (this.vibItemRepository.HasThisVibItemBeenInVib(item.Id) ||
                            (item.ExternalId.HasValue &&
                             previousM251Items.Any(y => y.Id == item.ExternalId.ToString())))
                        {
                            vib.Add(item);
                        }
                    }
                });
            }

            // An item counts as locked if its prescription properties are locked or, when
            // EReseptV25 is off, if it should carry a reference number. Each locked item is
            // replaced by the latest unlocked item of its history chain, and dropped if the chain
            // has none.
            var lockedVibs = vib.Where(x => (x.PrescriptionProperties != null && x.PrescriptionProperties.IsLocked) ||
                                            (!this.serverConfiguration.EReseptV25 &&
                                             this.provideReferenceNumber.VibItemShouldHaveRefNumber(x, patient))).ToList();
            if (lockedVibs.Any())
            {
                vib.RemoveAll(x => lockedVibs.Any(locked => x.Id == locked.Id));
                vib.AddRange(
                    lockedVibs
                        .Select(item =>
                            this.vibItemRepository
                                .LoadLatestNotLockedVibItemInChain(item.HistoryGroupId)).Where(previousUnlocked => previousUnlocked != null));
            }

            // Remove reimports of PLL prescriptions
            vib.RemoveAll(x => x.TreatmentStoppedRemotely && (x.IsDeleted || x.IsDiscarded || x.TreatmentStop != null));

            var m25List = new List<EnkeltoppforingLIB>();

            this.m25MessagesRepository.LoadAllLibIdsFromPreviousM251AndM252(patient.Id);

            // Vaccines and non-lib items are excluded here. InVib is not required, so stopped or
            // deleted items outside the list can still produce entries.
            var pllVibItems = vib.Where(
                v => v.IsLib && !v.IsVaccine
            ).ToList();

            // Null unless forwardQuestions is set; otherwise holds the questions of each entry in
            // the latest M25 message, keyed by entry Id.
            var questionsToForward = this.GetQuestionsToForwardFromMessage(patient.Id, forwardQuestions);
            foreach (var prescription in pllVibItems)
            {
                var vibChain = new List<M251VibItem>();
                object currentMedication = null;
                var type = GetPrescriptionType(prescription, ref vibChain, ref currentMedication);
                // A resept id supplied by the caller for this vib item takes precedence, and
                // GetReseptId is only used when there is none.
                var reseptId = newReseptIds.Where(x => x.VibItemId == prescription.Id).Select(x => x.ReseptId)
                               .FirstOrDefault() ?? GetReseptId(prescription, ref vibChain, patient, type);

                // The previous entry is matched either by ReseptId equal to the item's RfId or by
                // entry Id equal to the item's external id.
                var previousM251Item = previousM251Items.FirstOrDefault(x => x.ReseptId == prescription.RfId ||
                                                                                   (prescription.ExternalId.HasValue &&
                                                                                    x.Id == prescription.ExternalId
                                                                                        .Value.ToString()));

                // The earlier TreatmentStoppedBy role is carried along so GetRoleForPrescription
                // can reuse it when the current stop has no known user.
                var previousM251TreatmentStoppedBy = previousM251Item?.LibItem.Rolle
                    .FirstOrDefault(x => x.Rolle1.V == CodingSystems.RoleToPatientM25.TreatmentStoppedBy.V);

                // A deleted item gets an entry only when it was in the previous message, so the
                // deletion is reported once rather than the item vanishing.
                if (previousM251Item != null || !prescription.IsDeleted)
                {
                    if (previousM251Item != null)
                    {
                        var previousStopDate = previousM251Item.LibItem?.Seponering?.Tidspunkt;
                        // An automatically stopped item whose previous entry already had a stop
                        // reuses that entry instead of rebuilding it. Its questions are replaced
                        // only when the multidose doctor is a local user, and its stop is
                        // recalculated only when the stop date has changed.
                        if (previousStopDate != null && prescription.AutomaticallyStopped)
                        {
                            if (mdDoctor?.LocalUser != null)
                            {
                                var answersAfterAutomaticStop = LoadAnswers(prescription);
                                previousM251Item.LibItem.Sporsmal = answersAfterAutomaticStop;
                            }

                            // previousStopDate being non-null guarantees that Seponering is
                            // non-null here.
                            if (prescription.TreatmentStop != null &&
                                previousM251Item.LibItem.Seponering.Tidspunkt !=
                                prescription.TreatmentStop.StopDate)
                            {
                                previousM251Item.LibItem.Seponering = GetSeponering(
                                    prescription,
                                    previousM251Item.LibItem.Seponering,
                                    this.clock,
                                    lastM251Date);
                            }

                            // A prescription date later than the previous entry's start date means
                            // a newer prescription, so a fresh entry is built with the
                            // recalculated stop. Otherwise the previous entry object, with the
                            // changes above, is sent again.
                            if (prescription.Prescription.Forskrivningsdato > previousM251Item.LibItem.DatoOppstart)
                            {
                                var seponering = GetSeponering(prescription, previousM251Item?.LibItem?.Seponering,
                                    this.clock, lastM251Date);
                                m25List.Add(
                                    this.GetEnkeltOppforingLib(
                                        prescription.ExternalId == null
                                            ? prescription.HistoryGroupId.ToString()
                                            : prescription.ExternalId.ToString(),
                                        type,
                                        reseptId,
                                        prescription,
                                        ref vibChain,
                                        previousM251Item,
                                        currentDateTime,
                                        previousM251TreatmentStoppedBy,
                                        seponering,
                                        forwardQuestions,
                                        questionsToForward,
                                        mdDoctor?.LocalUser != null));
                            }
                            else
                            {
                                m25List.Add(previousM251Item.LibItem);
                            }
                            // Skips the general path, so an automatically stopped item yields
                            // exactly one entry.
                            continue;
                        }
                    }

                    var currentSeponering = GetSeponering(prescription, previousM251Item?.LibItem?.Seponering,
                        this.clock, lastM251Date);
                    // Stops at or before the cut-off are left out. For example, with a retention
                    // of N months, an item stopped N+1 months ago produces no entry.
                    if (currentSeponering != null && (currentSeponering.Tidspunkt <= removeStoppedWertOlderThan))
                    {
                        continue;
                    }

                    m25List.Add(this.GetEnkeltOppforingLib(prescription.ExternalId == null
                            ? prescription.HistoryGroupId.ToString()
                            : prescription.ExternalId.ToString(),
                        type,
                        reseptId,
                        prescription,
                        ref vibChain,
                        previousM251Item,
                        currentDateTime,
                        previousM251TreatmentStoppedBy,
                        currentSeponering,
                        forwardQuestions,
                        questionsToForward,
                        mdDoctor?.LocalUser != null));
                }
            }

            // Items replaced by linking since the last M251 are sent again from their previous
            // entry, matched by external id. If that entry had no stop, it gets one dated at the
            // linking date with reason Other. Nothing is added when there was no previous message.
            var libsReplacedByLinking = this.vibItemRepository.GetPllLibIdsReplacedByLinking(patient.Id, lastM251Date);
            if (libsReplacedByLinking?.Count > 0)
            {
                if (previousM251Items?.Count > 0)
                {
                    foreach (var stopped in libsReplacedByLinking)
                    {
                        var pll = previousM251Items.FirstOrDefault(x => x.Id == stopped.ExternalId.ToString());
                        if (pll?.LibItem != null)
                        {
                            if (pll.LibItem.Seponering == null)
                            {
                                pll.LibItem.Seponering = new Seponering
                                {
                                    Tidspunkt = stopped.Date,
                                    Arsak = CodingSystems.SeponeringReasonM25.Other
                                };
                            }

                            m25List.Add(pll.LibItem);
                        }
                    }
                }
            }

            // Runs only when the last M251 is newer than the last M252/M253, meaning Rf has not
            // answered it yet. Entries from it that were flagged stopped or deleted and handled
            // are then sent again.
            if (lastM251Date != null && dateOfLastM252M253ForPatient != null &&
                dateOfLastM252M253ForPatient.Value < lastM251Date.Value)
            {
                foreach (var item in previousM251Items.Where(x => x.StoppedOrDeleted && x.Handled))
                {
                    // Entry Ids that are not GUIDs are skipped, because the head item is looked up
                    // by external id.
                    var eLibId = Guid.Empty;
                    var success = Guid.TryParse(item.LibItem.Id, out eLibId);
                    if (success)
                    {
                        var prescription = this.vibItemRepository
                            .LoadHeadOfHistoryChainByExternalId(eLibId);
                        if (prescription != null)
                        {
                            // && binds tighter than ||, so the entry is re-sent if the item was
                            // deleted within the retention window, or if it is stopped and its
                            // stop was persisted within the window.
                            var stop = prescription.IsDeleted && this.clock.Now.AddMonths(-SamstemmingConstants.StopDateRetentionMonths) < prescription.DeletionInfo.DeletedTime ||
                            prescription.IsStopped(
                                this.clock) &&
                            this.clock.Now.AddMonths(-SamstemmingConstants.StopDateRetentionMonths) < 
                                prescription.TreatmentStop.PersistedStopDateTime;
                            if(stop)
                            {
                                m25List.Add(item.LibItem);
                            }
                        }
                        else
                        {
                            // With no head item found for the external id, the entry is re-sent
                            // unchanged.
                            m25List.Add(item.LibItem);
                        }
                    }
                }
            }

            // m25List goes into the dictionary first. Stored duplicates are merged into the same
            // dictionary and replace an entry only when their SistEndret is strictly later.
            var items = ConvertToDictionary(m25List, null);

            return ConvertToDictionary(GetDuplicateMessages(patient), items).Values.ToList();
        }

        /// <summary>
        /// Assembles one entry from a vib item. Type, resept id and stop are computed by the
        /// caller, and the rest comes from the helpers below. The previous entry's SistEndret,
        /// ReseptId and document decide whether the timestamp is kept or moved to now.
        /// </summary>
        private EnkeltoppforingLIB GetEnkeltOppforingLib(string libId, MsgHeadCS type, string reseptId,
            VibItem prescription, ref List<M251VibItem> vibChain, PreviousM25Items previousM251Item, DateTime currentDateTime,
            Rolle previousM251TreatmentStoppedBy, Seponering seponering, 
            bool forwardQuestions,
            IList<Tuple<string, IList<Sporsmal>>> forwardQuestionList,
            bool localIsLibAnsvarlig)
        {
            var eLib = new EnkeltoppforingLIB
            {
                Id = libId,
                Type = type,
                ReseptId = reseptId,
                UtlopsdatoResept = GetUtlopsdatoResept(prescription, ref vibChain, type)
            };

            eLib.SistEndret = GetSistEndret(prescription, reseptId, previousM251Item?.SistEndret, currentDateTime,
                previousM251Item?.ReseptId, previousM251Item?.LibItem?.ReseptDokLegemiddelB64);
            eLib.DatoOppstart = prescription.TreatmentStartDate;
            eLib.Rolle = GetRoleForPrescription(prescription, previousM251TreatmentStoppedBy);

            eLib.ReseptDokLegemiddelB64 = GetReseptDok(prescription);

            eLib.Seponering = seponering;

            // With forwarding on, the questions are the ones from the latest message whose entry
            // Id equals libId, or null if there are none; otherwise the answers are built locally
            // from the item's own questions.
            eLib.Sporsmal = forwardQuestions
                ? ProcessForwardedQuestions(
                    forwardQuestionList?.FirstOrDefault(f => f.Item1 == libId)?.Item2,
                    prescription.InVib,
                    localIsLibAnsvarlig)
                : LoadAnswers(prescription);
            return eLib;
        }

        /// <summary>
        /// Changes the forwarded question objects in place. Only when the local user is responsible
        /// for the list does an unanswered ShouldBeIncludedInLib question get an automatic answer:
        /// ItemAddedToVib if the item is in vib, ItemNotAddedToVib if not. All other questions pass
        /// through unchanged.
        /// </summary>
        private static IList<Sporsmal> ProcessForwardedQuestions(
            IList<Sporsmal> questions,
            bool inVib,
            bool localIsLibAnsvarlig)
        {
            if (localIsLibAnsvarlig && questions != null)
            {
                foreach (var question in questions)
                {
                    if (question.Svar == null)
                    {
                        if (question.Kode.V == CodingSystems.PrescriptionQuestionTypes.ShouldBeIncludedInLib.V)
                        {
                            question.Svar = new Sporsmal.SvarLocalType
                            {
                                Kode = inVib
                                    ? CodingSystems.PrescriptionAnswerTypes.ItemAddedToVib
                                    : CodingSystems.PrescriptionAnswerTypes.ItemNotAddedToVib
                            };
                        }
                    }
                }
            }

            return questions;
        }

        /// <summary>
        /// Keeps the previous entry's timestamp when nothing relevant changed, otherwise uses
        /// currentDate, then raises it for newer doctor messages or answers. For example, with a
        /// previous time of 10:00 and unchanged resept ids the result is 10:00; a doctor message at
        /// 11:00 raises it to 11:00, and an answer at 12:00 raises it to 12:00.
        /// </summary>
        private DateTime GetSistEndret(VibItem prescription, string eLibRfId,
            DateTime? sistEndret, DateTime currentDate,
            string pllRfReseptId = null, byte[] reseptB64 = null)
        {
            DateTime retVal;
            if (sistEndret.HasValue)
            {
                // A stop acted on more than a second after the previous timestamp counts as a
                // change, unless the item was imported with changes.
                if (!prescription.ImportedWithChanges && prescription.TreatmentStop != null &&
                    DateTimeComparer.IsNewerToTheSecondThan(prescription.TreatmentStop.ActionTime, sistEndret.Value))
                {
                    retVal = currentDate;
                }
                else
                {
                    // With no resept id on either side, as for entries without a resept, the
                    // decoded documents are compared instead; a document that cannot be decoded
                    // counts as changed.
                    if (string.IsNullOrWhiteSpace(pllRfReseptId) && string.IsNullOrEmpty(eLibRfId))
                    {
                        retVal = this.ReseptDoksAreConsideredUnchanged(reseptB64, prescription)
                            ? sistEndret.Value
                            : currentDate;
                    }
                    else
                    {
                        // Equal ids keep the old time; "R2" against "R1", or an id on only one
                        // side, gives currentDate.
                        retVal = eLibRfId == pllRfReseptId ? sistEndret.Value : currentDate;
                    }
                }
            }
            else
            {
                retVal = currentDate;
            }

            // Only doctor message questions can raise the time by their own timestamp. Any answer
            // newer than the chosen time raises it regardless of the question type. The loop is
            // skipped when Questions is null.
            if (prescription.Questions != null)
            foreach (var prescriptionQuestion in prescription.Questions)
            {
                if (prescriptionQuestion.Timestamp > retVal)
                {
                    if (prescriptionQuestion.Type?.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V)
                    {
                        retVal = prescriptionQuestion.Timestamp.Value;
                    }
                }

                if (prescriptionQuestion.Answer?.Timestamp > retVal)
                {
                    retVal = prescriptionQuestion.Answer.Timestamp.Value;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Returns the given chain when it already has items and loads it by history group
        /// otherwise. Callers assign the result back through ref, so later helpers for the same
        /// prescription reuse it; an empty loaded chain is fetched again next time.
        /// </summary>
        private List<M251VibItem> LoadVibChainIfNeeded(List<M251VibItem> current, Guid historyGroupId)
        {
            if (current != null && current.Count != 0) return current;

            current = this.vibItemRepository.LoadVibItemChainForM25(historyGroupId);
            return current;
        }

        /// <summary>
        /// Keys entries by Id, so an Id must not be null. On a clash the entry with the strictly
        /// later SistEndret wins and a tie keeps the first one: entries A(10:00) and A(09:00) leave
        /// A(10:00). A dictionary passed in is filled in place and returned.
        /// </summary>
        private static Dictionary<string, EnkeltoppforingLIB> ConvertToDictionary(
            List<EnkeltoppforingLIB> list,
            Dictionary<string, EnkeltoppforingLIB> dictionary = null)
        {
            var dic = dictionary ?? new Dictionary<string, EnkeltoppforingLIB>();
            list.ForEach(x =>
            {
                if (!dic.ContainsKey(x.Id))
                {
                    dic.Add(x.Id, x);
                }
                else if (dic[x.Id].SistEndret < x.SistEndret)
                {
                    dic[x.Id] = x;
                }
            });

            return dic;
        }

        /// <summary>
        /// One entry of a previous M25 message. Id and ReseptId are copied out for matching, and
        /// LibItem is the entry itself, which GetVib may change and send again.
        /// </summary>
        private class PreviousM25Items
        {
            public string Id { get; set; }
            public string ReseptId { get; set; }
            public bool StoppedOrDeleted { get; set; }
            public bool Handled { get; set; }
            public DateTime SistEndret { get; set; }
            public EnkeltoppforingLIB LibItem { get; set; }
        }

        /// <summary>
        /// Returns null when forwarding is off. Otherwise it returns one (entry Id, questions) pair
        /// per entry of the latest M25 message, and an empty list when there is no message or it is
        /// neither an M251 nor an M252. M251 question lists are passed on as they are, while M252
        /// questions are copied into the M251 Sporsmal type.
        /// </summary>
        private IList<Tuple<string, IList<Sporsmal>>> GetQuestionsToForwardFromMessage(Guid patientId,
            bool forwardQuestions)
        {
            if (!forwardQuestions)
            {
                return null;
            }

            var list = new List<Tuple<string, IList<Sporsmal>>>();
            var pllMessage = this.m25MessagesRepository.GetLatestM25MessageForPatient(patientId, true, false);
            if (pllMessage != null)
            {
                var msg = (MsgHead)pllMessage.M25Message;
                if (msg != null)
                {
                    if (msg.MessageClassType == CodingSystems.MessageType.MessageTypeM251())
                    {
                        foreach (var prescription in msg.FindSingleDocument<LegemidlerIBruk>().EnkeltoppforingLIB)
                        {
                            list.Add(new Tuple<string, IList<Sporsmal>>(prescription.Id, prescription.Sporsmal));
                        }
                    }
                    else if (msg.MessageClassType == CodingSystems.MessageType.MessageTypeM252())
                    {
                        foreach (var prescription in msg.FindSingleDocument<FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk>()
                            .EnkeltoppforingLIB)
                        {
                            var answerList = new List<Sporsmal>();
                            foreach (var s in prescription.Sporsmal)
                            {
                                answerList.Add(new Sporsmal
                                {
                                    Kode = s.Kode,
                                    Merknad = s.Merknad,
                                    Mottaker = s.Mottaker,
                                    Stiller = s.Stiller,
                                    Svar = s.Svar == null
                                        ? (Sporsmal.SvarLocalType) null
                                        : new Sporsmal.SvarLocalType()
                                        {
                                            Kode = s.Svar.Kode,
                                            Merknad = s.Svar.Merknad,
                                        },
                                    Tidspunkt = s.Tidspunkt
                                });
                            }
                            
                            list.Add(new Tuple<string, IList<Sporsmal>>(prescription.Id, answerList));
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Builds outgoing Sporsmal from the item's stored questions whose type is in the known
        /// code list. Answered questions, except doctor messages, are sent with their answer, and a
        /// StopQuestionAnswered answer is mapped to ItemStopped. Unanswered doctor messages are
        /// sent with the current institution's HerId as Stiller. Other combinations are left out,
        /// and an empty list is returned rather than null.
        /// </summary>
        private IList<Sporsmal> LoadAnswers(VibItem item)
        {
            var retVal = new List<Sporsmal>();
            var currentInst = institutionInformation.GetCurrentInstitution();

            if (item?.Questions != null &&
                item.Questions.Any(x => CodingSystems.PrescriptionQuestionTypesKodeverk.All.Contains(x.Type)))
            {
                foreach (var q in item.Questions.Where(x =>
                    CodingSystems.PrescriptionQuestionTypesKodeverk.All.Contains(x.Type)))
                {
                    if (q.Answer != null && q.Type?.V != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V)
                    {
                        retVal.Add(new Sporsmal
                        {
                            Kode = q.Type,
                            Merknad = q.Comment,
                            Tidspunkt = q.Timestamp ?? this.clock.Now,
                            Stiller = q.Pharmacy,
                            Mottaker = q.Institution,
                            Svar = new Sporsmal.SvarLocalType
                            {
                                Kode = q.Answer.Type == CodingSystems.PrescriptionAnswerTypesForFakeQuestions.StopQuestionAnswered
                                    ? CodingSystems.PrescriptionAnswerTypes.ItemStopped
                                    : q.Answer.Type,
                                Merknad = q.Answer.Comment
                            }
                        });
                    }
                    else if (q.Answer == null && q.Type?.V == CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor.V)
                    {
                        retVal.Add(new Sporsmal
                        {
                            Kode = q.Type,
                            Merknad = q.Comment,
                            Tidspunkt = q.Timestamp ?? this.clock.Now,
                            Stiller = currentInst.HerId
                        });
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Decodes the previous entry's document and returns true only when it decodes and none of
        /// the key properties differ from the vib item. A null or undecodable document returns
        /// false, and SistEndret then moves to now.
        /// </summary>
        private bool ReseptDoksAreConsideredUnchanged(byte[] reseptB64, VibItem prescription)
        {
            var retVal = false;
            var reseptDok = Samstemming.Utilities.ConvertReseptDokLegemiddel(reseptB64, converter);
            if (reseptDok != null)
            {
                retVal = !Samstemming.Utilities.KeyReseptDokPropertiesDiffer(reseptDok, prescription);
            }
            return retVal;
        }

        /// <summary>
        /// Tidies the item's M1 resept and fixes its XML order, takes the untyped
        /// ReseptDokLegemiddel XML, converts it with the V25-to-V24 converter when EReseptV25 is
        /// off, and returns the XML text as UTF-8 bytes.
        /// </summary>
        private byte[] GetReseptDok(VibItem prescription)
        {
            prescription.PublicM1Resept.RemoveEmptyElementsAndElementsNotUsedInM1();
            var res = ((FM.Common.DataModel.M1.V2013_10_08.Resept)prescription.PublicM1Resept.FixXmlSorting()).ReseptDokLegemiddel.Untyped;
            return System.Text.Encoding.UTF8.GetBytes(this.serverConfiguration.EReseptV25
                ? res.ToString()
                : this.documentConverter.ConvertDocument(res).ToString());
        }

        /// <summary>
        /// Resept ids exist only for Papirresept and Eresept entries, and other types get null. If
        /// the item itself qualifies (chain head, not locked in a way that needs a reference
        /// number, and an electronic prescription in Rf or recalled, a printout or an import), no
        /// chain lookup is made and its own RfId, or its Id when RfId is blank, is used. Otherwise
        /// the chain is searched for a qualifying head, then for an unlocked import that is neither
        /// Papirresept nor Reseptfritt, and that item's RfId is used.
        /// </summary>
        private string GetReseptId(VibItem prescription, ref List<M251VibItem> vibChain, PatientItem patient, MsgHeadCS type)
        {
            var reseptId = (string)null;
            if (type == CodingSystems.VibItemTypeM25.Papirresept || type == CodingSystems.VibItemTypeM25.Eresept)
            {
                M251VibItem validPrescription = null;
                if (!(prescription.IsHeadOfHistoryChain &&
                      !(prescription.PrescriptionProperties.IsLocked &&
                        (this.serverConfiguration.EReseptV25 ||
                         this.provideReferenceNumber.VibItemShouldHaveRefNumber(prescription, patient))) &&
                      ((prescription.PrescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription &&
                        (prescription.CurrentState == VibItemStates.InRf ||
                         prescription.CurrentState == VibItemStates.RecalledRf)) ||
                       prescription.PrescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription ||
                       prescription.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription)))
                {
                    vibChain = this.LoadVibChainIfNeeded(vibChain, prescription.HistoryGroupId);

                    validPrescription = vibChain.FirstOrDefault(x =>
                                            x.IsHeadOfHistoryChain && (!x.IsLocked ||
                                                                        (!this.serverConfiguration.EReseptV25 &&
                                                                         !this.provideReferenceNumber.VibItemShouldHaveRefNumber(x.IsLocked, x.RekvLegensNavn, x.MetodeEkspedering, patient))) &&
                                            (x.PrescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription &&
                                             (x.CurrentState == VibItemStates.InRf ||
                                              x.CurrentState == VibItemStates.RecalledRf) ||
                                             x.PrescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription ||
                                             x.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription));

                    if (validPrescription == null)
                    {
                        validPrescription = vibChain.FirstOrDefault(x =>
                            x.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription &&
                            (x.MultidosePrescriptionType != CodingSystems.PrescriptiontypeM25.Papirresept &&
                                x.MultidosePrescriptionType != CodingSystems.PrescriptiontypeM25.Reseptfritt) && 
                            (!x.IsLocked || (!this.serverConfiguration.EReseptV25 &&
                             !this.provideReferenceNumber.VibItemShouldHaveRefNumber(x.IsLocked, x.RekvLegensNavn, x.MetodeEkspedering, patient))));
                    }
                }

                // A found chain item's RfId is used even when it is empty; only when no chain item
                // was found does the item's own RfId or Id apply.
                reseptId = validPrescription == null
                    ? (!string.IsNullOrWhiteSpace(prescription.RfId) ? prescription.RfId : prescription.Id.ToString())
                    : validPrescription.RfId;
            }
            return reseptId;
        }
        
        /// <summary>
        /// Returns null when the item is neither deleted nor stopped with a real stop or action
        /// date. Otherwise the previous stop is copied unchanged when it is still valid, and a new
        /// stop is built from the item in every other case.
        /// </summary>
        private static Seponering GetSeponering(VibItem prescription, Seponering previousStop, IClock clock, DateTime? lastM251Date)
        {
            Seponering retVal = null;
            if ((prescription.TreatmentStop != null
                 && (prescription.TreatmentStop.StopDate != DateTime.MinValue || prescription.TreatmentStop.ActionTime != DateTime.MinValue))
                || prescription.IsDeleted)
            {
                // updateStop means the item's stop is now in effect but the previous stop time is
                // not; rescindStop means the item has a stop yet is not stopped now, while the
                // previous stop lay in the future. Either one forces a new stop instead of the
                // previous one.
                var updateStop = prescription.TreatmentStop?.IsStopped(clock, false) == true && !TreatmentStop.IsStopped(clock, previousStop?.Tidspunkt, previousStop?.Tidspunkt, null, false, true);
                var rescindStop = prescription.TreatmentStop != null && !prescription.IsStopped(clock) && previousStop?.Tidspunkt != null && previousStop?.Tidspunkt > clock.Now;
                var automaticallyStopped = prescription.AutomaticallyStopped ||
                    prescription?.TreatmentStop != null &&
                     prescription.TreatmentStop.StoppedExternallyToday(clock,
                        prescription.CurrentState,
                        prescription.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly,
                        lastM251Date);
                // The previous stop is kept only for items outside vib or stopped automatically,
                // and never for discarded items or when the previous time is DateTime.MinValue.
                if (!updateStop && !rescindStop && !prescription.IsDiscarded && (!prescription.InVib || automaticallyStopped) && previousStop != null &&
                    previousStop.Tidspunkt != DateTime.MinValue)
                {
                    retVal = new Seponering
                    {
                        Tidspunkt = previousStop.Tidspunkt,
                        Arsak = previousStop.Arsak,
                        Merknad = previousStop.Merknad
                    };
                }
                else
                {
                    // Outside the deleted case TreatmentStop is non-null, because the outer test
                    // requires it. A stop date on a different day from the action, for example
                    // stop on the 10th set on the 5th, gives StopDate plus one day. A stop on the
                    // action day gives ActionTime, unless the item was imported with changes or
                    // has no start date. It also gives StopDate plus one day when the item starts
                    // on the stop day, was not stopped actively, and is not a registration from
                    // M25 with a time-of-day action.
                    var stopDate = prescription.IsDeleted
                        ? prescription.DeletionInfo.DeletedTime
                        : (prescription.ImportedWithChanges ||
                           (prescription.TreatmentStop.StopDate != DateTime.MinValue
                            && (prescription.TreatmentStop.StopDate.Date !=
                                prescription.TreatmentStop.ActionTime.Date ||
                                prescription.TreatmentStartDate == null ||
                                !(prescription.TreatmentStartDate != prescription.TreatmentStop.StopDate.Date
                                  || prescription.TreatmentStop.StoppedActivelyByUser
                                  || ((CodingSystems.ItemSource.FromM25(prescription.ItemSource)) &&
                                      (prescription.TreatmentStop.ActionTime.TimeOfDay != TimeSpan.Zero &&
                                       (prescription.PrescriptionType ==
                                        CodingSystems.PrescriptionType.RegistrationOnly ||
                                        prescription.PrescriptionType == CodingSystems.PrescriptionType
                                            .ImportedRegistration)))))))
                            ? prescription.TreatmentStop.StopDate.AddDays(1)
                            : prescription.TreatmentStop.ActionTime;

                    // The reason is the stop's own reason if set; otherwise the previous reason
                    // when the previous time equals the new stop time; otherwise Other.
                    var reason = prescription.TreatmentStop != null && prescription.TreatmentStop.Reason != null
                        ? prescription.TreatmentStop.Reason
                        : (previousStop != null && previousStop.Tidspunkt == stopDate && previousStop.Arsak != null
                        ? CodingSystems.SeponeringReasonM25.FromValue(previousStop.Arsak.V)
                        : CodingSystems.SeponeringReasonM25.Other);

                    // The comment is the deletion reason, unless it is blank or RejectedProposal;
                    // then the stop's comment; then the previous comment, but only when the times
                    // match; otherwise null.
                    var comment = prescription.IsDeleted && !string.IsNullOrWhiteSpace(prescription.DeletionInfo.DeletedForReason) 
                        && prescription.DeletionInfo.DeletedForReason != CodingSystems.VibItemDeletionReasonExtension.RejectedProposal.V ? prescription.DeletionInfo.DeletedForReason
                        : (
                            prescription.TreatmentStop != null && !string.IsNullOrWhiteSpace(prescription.TreatmentStop.Comment)
                            ? prescription.TreatmentStop.Comment : previousStop?.Tidspunkt == stopDate ? previousStop?.Merknad
                            : null);

                    retVal = new Seponering
                    {
                        Tidspunkt = stopDate,
                        Arsak = reason,
                        Merknad = comment
                    };
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds up to three roles per entry: who stopped the treatment, the prescriber, and who
        /// started it. Returns null when none apply.
        /// </summary>
        private IList<Rolle> GetRoleForPrescription(VibItem prescription, Rolle previousM251TreatmentStoppedBy = null)
        {
            var rolle = new List<Rolle>();
            if (prescription.TreatmentStop != null && !prescription.ImportedWithChanges && prescription.TreatmentStop.StoppedByUserId != null)
            {
                var user = this.userRepository.GetUserByUserId(prescription.TreatmentStop.StoppedByUserId.Value);
                // A stopper without the Eresept PLL privilege is replaced by the current user.
                // When doctor notifications are on, the user who requested the item is tried first
                // and used only if that user has the privilege.
                if (!this.userPrivilege.CanMaintainPll(user, PllAvailability.Eresept))
                {
                    if (!serverConfiguration.SendNotificationsToDoctors)
                    {
                        user = this.userInformation.User;
                    }
                    else
                    {
                        user = this.vibItemRepository.GetRequestedByUserId(prescription.Id);
                        if (user == null || !this.userPrivilege.CanMaintainPll(user, PllAvailability.Eresept))
                        {
                            user = this.userInformation.User;
                        }
                    }
                }
              
                // The stopper role is sent only when the chosen user has an HprIdent.
                if (user?.HprIdent != null)
                {
                        rolle.Add(new Rolle
                        {
                            Rolle1 = CodingSystems.RoleToPatientM25.TreatmentStoppedBy,
                            Helseperson = new Helseperson(user)
                        });
                }
            }
            else if (previousM251TreatmentStoppedBy != null &&
                    (prescription.TreatmentStop != null && prescription.TreatmentStop.StoppedByUserId == null ||
                     prescription.ImportedWithChanges))
            {
                rolle.Add(previousM251TreatmentStoppedBy);
            }

            var prescriber = this.prescriberInfo.GetPrescriberFromVibItem(prescription, true);
            if (!string.IsNullOrEmpty(prescriber?.Hpr))
            {
                // A prescriber with a user name is resolved to a local user for the Helseperson;
                // otherwise the Helseperson is built from the prescriber's full name and Hpr.
                if (prescriber?.BrukerNavn != null)
                {
                    var user = this.userRepository.GetUserByUserName(prescriber.BrukerNavn);
                    rolle.Add(new Rolle
                    {
                        Rolle1 = CodingSystems.RoleToPatientM25.Prescriber,
                        Helseperson = new Helseperson(user)
                    });
                }
                else
                {
                    rolle.Add(new Rolle
                    {
                        Rolle1 = CodingSystems.RoleToPatientM25.Prescriber,
                        Helseperson = new Helseperson(prescriber.FullNavn, prescriber.Hpr)
                    });
                }
            }

            // The started-by role is copied from the prescription's InstitutedBy, and only when it
            // has a person or an organisation.
            if (prescription.PrescriptionProperties.InstitutedBy != null)
            {
                var institutedBy = prescription.PrescriptionProperties.InstitutedBy;
                if (institutedBy.Helseperson != null || institutedBy.Organisasjon != null)
                {
                    rolle.Add(new Rolle
                    {
                        Rolle1 = CodingSystems.RoleToPatientM25.TreatmentStartedBy,
                        Helseperson = institutedBy.Helseperson == null
                            ? null
                            : new Helseperson()
                            {
                                Fornavn = institutedBy.Helseperson.Fornavn,
                                Etternavn = institutedBy.Helseperson.Etternavn,
                                HprId = institutedBy.Helseperson.HprId,
                                Spesialitet = institutedBy.Helseperson.Spesialitet
                            },
                        Organisasjon = institutedBy.Organisasjon == null
                            ? null
                            : new Organisasjon
                            {
                                HerId = prescription.PrescriptionProperties.InstitutedBy.Organisasjon.HerId,
                                Dept = institutedBy.Organisasjon.Dept,
                                Inst = institutedBy.Organisasjon.Inst,
                                InstitusjonsID = institutedBy.Organisasjon.InstitusjonsID
                            }
                    });
                }
            }

            if (!rolle.Any())
            {
                return null;
            }

            return rolle;
        }

        /// <summary>
        /// Chooses the entry type in priority order. An import with a multidose type keeps that
        /// type, with Reseptfritt mapped to UtenResept. A remotely stopped item is UtenResept.
        /// Electronic, electronic-or-printout and other imports are Eresept. Anything else depends
        /// on the medication: registration-only items and groups F and K are UtenResept, and the
        /// rest are Papirresept.
        /// </summary>
        private MsgHeadCS GetPrescriptionType(VibItem prescription, ref List<M251VibItem> vibChain, ref object currentMedication)
        {
            MsgHeadCS type;
            if (prescription.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription &&
                prescription.MultidosePrescriptionType != null)
                type = (MsgHeadCS)(prescription.MultidosePrescriptionType.V ==
                       CodingSystems.VibItemTypeM25.Reseptfritt.V
                    ? CodingSystems.VibItemTypeM25.UtenResept
                    : prescription.MultidosePrescriptionType);
            else if (prescription.TreatmentStoppedRemotely)
            {
                type = (MsgHeadCS)CodingSystems.VibItemTypeM25.UtenResept;
            }
            else if (prescription.PrescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription ||
                     prescription.PrescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription ||
                     prescription.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription)
            {
                type = (MsgHeadCS)CodingSystems.VibItemTypeM25.Eresept;
            }
            else
            {
                // The medication is fetched, or taken from currentMedication, before the
                // registration-only test, so it is loaded even when that test alone decides the
                // type.
                currentMedication = this.FetchMedicationIfNeeded(prescription, ref currentMedication);
                var med = currentMedication as ILegemiddel;
                var freeTextMed = currentMedication as FreeTextMedication;
                var preparationMed = currentMedication as Preparation;

                // The prescription group comes from the first source that has one: the medication,
                // the free-text item's brand, or the mixture. An empty string means none was
                // found, which leads to Papirresept unless the item is registration-only.
                var reseptGruppe = med != null && med.ReseptGruppe != null ? med.ReseptGruppe
                    : freeTextMed != null && freeTextMed.LegemiddelMerkevare != null &&
                      freeTextMed.LegemiddelMerkevare.Reseptgruppe != null
                        ? freeTextMed.LegemiddelMerkevare.Reseptgruppe.V
                        : preparationMed != null && preparationMed.Legemiddelblanding != null &&
                          preparationMed.Legemiddelblanding.GetReseptgruppe() != null ?
                        preparationMed.Legemiddelblanding.GetReseptgruppe().V : string.Empty;

                if (prescription.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly ||
                    reseptGruppe == CodingSystems.PrescriptionGroup.ReseptGruppeF.V ||
                    reseptGruppe == CodingSystems.PrescriptionGroup.ReseptGruppeK.V)
                {
                    type = (MsgHeadCS)CodingSystems.VibItemTypeM25.UtenResept;
                }
                else
                {
                    type = (MsgHeadCS)CodingSystems.VibItemTypeM25.Papirresept;
                }
            }

            return type;
        }

        /// <summary>
        /// Only Papirresept and Eresept entries carry an expiry date, and other types get null. For
        /// a non-head or registration-only item, the expiry of the first chain item that is not
        /// registration-only is used; otherwise, or when no such item exists, the item's own M1
        /// expiry applies.
        /// </summary>
        private DateTime? GetUtlopsdatoResept(VibItem prescription, ref List<M251VibItem> vibChain,
            MsgHeadCS type)
        {
            DateTime? date = null;
            if (type == CodingSystems.VibItemTypeM25.Papirresept || type == CodingSystems.VibItemTypeM25.Eresept)
            {
                M251VibItem relevantVibItem = null;
                if (!prescription.IsHeadOfHistoryChain || prescription.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly)
                {
                    vibChain = this.LoadVibChainIfNeeded(vibChain, prescription.HistoryGroupId);
                    relevantVibItem = vibChain.FirstOrDefault(x =>
                        x.PrescriptionType != CodingSystems.PrescriptionType.RegistrationOnly);
                }

                date = new DateTime?(relevantVibItem?.Utloper ?? prescription.PublicM1Resept.Utloper);
            }
            return date;
        }

        /// <summary>
        /// Returns currentMedication when it is already set. Otherwise it loads by MedicationType:
        /// free text and mixtures from their service when an id is stored, or else built from the
        /// prescription's own document, while brands, packages and substances return their
        /// Legemiddel. Any other type throws NotImplementedException. A lookup that finds nothing
        /// leaves the cache null, so the next call tries again.
        /// </summary>
        private object FetchMedicationIfNeeded(VibItem vibItem, ref object currentMedication)
        {
            if (currentMedication != null)
            {
                return currentMedication;
            }

            ILegemiddel medication = null;
            FreeTextMedication freeTextMed = null;
            Preparation prep = null;
            switch (vibItem.MedicationType)
            {
                case MedicationType.FreeText:
                    freeTextMed = vibItem.PrescriptionProperties.FreeTextMedicationId.HasValue
                        ? this.freeTextMedicationService.LoadFreeTextMedication(vibItem.PrescriptionProperties.FreeTextMedicationId.Value)
                        : new FreeTextMedication { LegemiddelMerkevare = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.LegemiddelMerkevare };
                    break;
                case MedicationType.Merkevare:
                    medication = ((OppfLegemiddelMerkevare)this.medicationService.GetOppfLegemiddelMerkevareByMerkevareId(vibItem.MedicationId))
                        ?.Legemiddel;
                    break;
                case MedicationType.Pakning:
                    medication =
                        ((OppfLegemiddelpakning)this.medicationService.GetOppfLegemiddelPakningByPakningId(vibItem.MedicationId))?.Legemiddel;
                    break;
                case MedicationType.Virkestoff:
                    medication = ((OppfLegemiddelVirkestoff)this.medicationService.GetOppfLegemiddelVirkestoffByLegemiddelVirkestoffId(
                        vibItem.MedicationId))?.Legemiddel;
                    break;
                case MedicationType.Blanding:
                    prep = vibItem.PrescriptionProperties.PreparationId.HasValue
                        ? this.preparationService.LoadPreparation(new Guid(vibItem.MedicationId))
                        : new Preparation { Legemiddelblanding = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding };
                    break;
                default:
                    throw new NotImplementedException(string.Format("Cannot select a prescription of type {0}",
                        vibItem.MedicationType));

            }

            // Each case sets at most one of the three variables, and the first non-null one
            // becomes the cached medication.
            currentMedication = medication ?? (object)(freeTextMed ?? (object)prep);

            return currentMedication;
        }

        /// <summary>
        /// True when a stop exists and was either set actively by a user or is dated before today;
        /// for example, a stop dated yesterday returns true, and one dated today and not set
        /// actively returns false. An item with no stop returns false.
        /// </summary>
        private bool IsStoppedActivelyOrBeforeToday(VibItem vibItem)
        {
            if (vibItem.TreatmentStop != null)
            {
                return vibItem.TreatmentStop.StoppedActivelyByUser ||
                       vibItem.TreatmentStop.StopDate.Date < this.clock.Today;
            }

            return false;
        }
        #endregion
    }
}
