/*
 * Builds a printable multidose medication card from a stored M25 message envelope. Generate
 * unwraps the envelope, and MergeAll picks one of three message variants (M251, M252 or M253). The
 * matching MergeM25x method copies that variant's entries into one common LegemidlerIBruk shape.
 * Each entry is then resolved to a VibItem by GetVibItem, rendered through a viewer, and put
 * either in the active list or the stopped list. A previous message, if given, lets each active
 * entry be marked as new or changed. Patient, doctor, institution and timestamp fields are filled
 * from the injected services; the class keeps no per-call state beyond its read-only dependencies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Printing;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.M252.V2013_10_08;
using FM.Common.DataModel.M253.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Core.Businesslogic.MultidoseHandlers;
using FM.Core.Businesslogic.Resept;
using FM.Core.Repositories;
using EnkeltoppforingLIB = FM.Common.DataModel.M25.V2013_10_08.EnkeltoppforingLIB;
using LegemidlerIBruk = FM.Common.DataModel.M25.V2013_10_08.LegemidlerIBruk;
using Pakkeinfo = FM.Common.DataModel.M25.V2013_10_08.Pakkeinfo;
using Seponering = FM.Common.DataModel.M25.V2013_10_08.Seponering;
using Sporsmal = FM.Common.DataModel.M25.V2013_10_08.Sporsmal;
using Rolle = FM.Common.DataModel.M25.V2013_10_08.Rolle;
using SisteUtlevering = FM.Common.DataModel.M25.V2013_10_08.SisteUtlevering;

namespace FM.Core.AppServer.ReseptReport
{
    public class MultidoseLibReportGenerator : IMultidoseLibReportGenerator
    {
        private readonly IWcfUserService userService;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IClock clock;
        private readonly IVibItemViewerProvider vibItemViewerProvider;
        private readonly IRootDocumentConverter converter;
        /// <summary>
        /// Queried by GetVibItem: first by external id, then by message id.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;
        private readonly IInstitutionInformation institutionInformation;
        /// <summary>
        /// Last fallback in GetVibItem; it builds an item that is not loaded from the repository.
        /// </summary>
        private readonly ICreateVibItemFromEnkeltoppforingVib createVibItemFromEnkeltoppforingVib;
        private readonly IReseptGenerator reseptGenerator;

        public MultidoseLibReportGenerator(IWcfUserService userService,
                                           IServerConfiguration serverConfiguration,
                                           IClock clock,
                                           IVibItemViewerProvider vibItemViewerProvider,
                                           IRootDocumentConverter converter,
                                           IVibItemRepository vibItemRepository,
                                           IInstitutionInformation institutionInformation,
                                           ICreateVibItemFromEnkeltoppforingVib createVibItemFromEnkeltoppforingVib,
                                           IReseptGenerator reseptGenerator)
        {
            this.vibItemViewerProvider = vibItemViewerProvider;
            this.converter = converter;
            this.vibItemRepository = vibItemRepository;
            this.clock = clock;
            this.serverConfiguration = serverConfiguration;
            this.userService = userService;
            this.institutionInformation = institutionInformation;
            this.createVibItemFromEnkeltoppforingVib = createVibItemFromEnkeltoppforingVib;
            this.reseptGenerator = reseptGenerator;
        }

        /// <summary>
        /// Chooses exactly one variant, in the fixed priority M251, then M252, then M253; documents
        /// of lower-priority variants in the same envelope are ignored. For example, an envelope
        /// holding both an M252 and an M253 document is merged from the M252 document alone.
        /// Returns null when none of the three is present, and Generate then leaves the
        /// prescription lists empty.
        /// </summary>
        private LegemidlerIBruk MergeAll(MsgHead msgHead)
        {
            // Multidose med reseptendring
            FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk m251 = msgHead.ExistsSingleDocumentOfType<FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk>() ? msgHead.FindSingleDocument<FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk>() : null;
            // Multidose med reseptfornyelse
            FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk m252 = msgHead.ExistsSingleDocumentOfType<FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk>() ? msgHead.FindSingleDocument<FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk>() : null;
            // Multidose med utlevering
            FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk m253 = msgHead.ExistsSingleDocumentOfType<FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk>() ? msgHead.FindSingleDocument<FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk>() : null;

            // The order of these checks is the priority; reordering them changes which document
            // fills the card when several are present.
            if (m251 != null)
                return MergeM251(m251);
            if (m252 != null)
                return MergeM252(m252);
            return m253 != null ? MergeM253(m253) : null;
        }

        /// <summary>
        /// Only this variant copies Seponering, so only M251 messages can produce stopped
        /// prescriptions. Questions pass through the unfiltered M251 overload of ConvertSporsmal.
        /// Pakkeinfo is never set here.
        /// </summary>
        private LegemidlerIBruk MergeM251(FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk m251)
        {
            var res = new LegemidlerIBruk
            {
                EnkeltoppforingLIB = new List<EnkeltoppforingLIB>()
            };

            // Rolle and Sender are copied only when there is at least one entry. An empty message
            // yields an empty entry list, and those two properties keep their defaults.
            if (m251 != null && m251.EnkeltoppforingLIB.Any())
            {
                // Builds new entries of the common type, so the source list itself is not changed.
                m251.EnkeltoppforingLIB.ToList().ForEach(x =>
                                                             res.EnkeltoppforingLIB.Add(new EnkeltoppforingLIB
                                                             {
                                                                 Id = x.Id,
                                                                 ReseptId = x.ReseptId,
                                                                 Type = x.Type,
                                                                 DatoOppstart = x.DatoOppstart,
                                                                 ReseptDokLegemiddelB64 = x.ReseptDokLegemiddelB64,
                                                                 SistEndret = x.SistEndret,
                                                                 MedEndring = x.MedEndring,
                                                                 Rolle = ConvertRolle(x.Rolle),
                                                                 Sporsmal = ConvertSporsmal(x.Sporsmal),
                                                                 Seponering = x.Seponering == null ? null : new Seponering
                                                                     {
                                                                         Arsak = x.Seponering.Arsak,
                                                                         Merknad = x.Seponering.Merknad,
                                                                         Tidspunkt = x.Seponering.Tidspunkt
                                                                     }
                                                             }));
                res.Rolle = ConvertRolle(m251.Rolle);
                res.Sender = m251.Sender;
            }
            // Allergies are assigned by reference, not copied; the merged object and the source
            // share the same list.
            if (m251 != null && m251.Allergi.Any())
            {
                res.Allergi = m251.Allergi;
            }
            return res;
        }

        /// <summary>
        /// Unlike M251, this copies neither MedEndring nor Seponering. As a result,
        /// GetStatusForItem can only return "Ny" or null for M252 entries, and none of them land in
        /// the stopped list. Package info is converted here as well.
        /// </summary>
        private LegemidlerIBruk MergeM252(FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk m252)
        {
            var res = new LegemidlerIBruk
            {
                EnkeltoppforingLIB = new List<EnkeltoppforingLIB>()
            };

            if (m252 != null && m252.EnkeltoppforingLIB.Any())
            {
                m252.EnkeltoppforingLIB.ToList().ForEach(x =>
                                                             res.EnkeltoppforingLIB.Add(new EnkeltoppforingLIB
                                                             {
                                                                 Id = x.Id,
                                                                 ReseptId = x.ReseptId,
                                                                 Type = x.Type,
                                                                 DatoOppstart = x.DatoOppstart,
                                                                 ReseptDokLegemiddelB64 = x.ReseptDokLegemiddelB64,
                                                                 SistEndret = x.SistEndret,
                                                                 Rolle = ConvertRolle(x.Rolle),
                                                                 Sporsmal = ConvertSporsmal((IEnumerable<FM.Common.DataModel.M252.V2013_10_08.Sporsmal>)x.Sporsmal)
                                                             }));
                res.Pakkeinfo = ConvertPakkeInfo(m252.Pakkeinfo);
                res.Rolle = ConvertRolle(m252.Rolle);
                res.Sender = m252.Sender;
            }
            if (m252 != null && m252.Allergi.Any())
            {
                res.Allergi = m252.Allergi;
            }
            return res;
        }

        /// <summary>
        /// This variant carries InngarMultidose and the latest deliveries but no questions and no
        /// Seponering. A null delivery list becomes an empty list, so consumers of SisteUtlevering
        /// do not meet null.
        /// </summary>
        private LegemidlerIBruk MergeM253(FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk m253)
        {
            var res = new LegemidlerIBruk
            {
                EnkeltoppforingLIB = new List<EnkeltoppforingLIB>()
            };

            if (m253 != null && m253.EnkeltoppforingLIB.Any())
            {
                m253.EnkeltoppforingLIB.ToList().ForEach(x =>
                                                             res.EnkeltoppforingLIB.Add(new EnkeltoppforingLIB
                                                             {
                                                                 Id = x.Id,
                                                                 ReseptId = x.ReseptId,
                                                                 Type = x.Type,
                                                                 DatoOppstart = x.DatoOppstart,
                                                                 InngarMultidose = x.InngarMultidose,
                                                                 ReseptDokLegemiddelB64 = x.ReseptDokLegemiddelB64,
                                                                 SistEndret = x.SistEndret,
                                                                 MedEndring = x.MedEndring,
                                                                 Rolle = ConvertRolle(x.Rolle),
                                                                 SisteUtlevering = x.SisteUtlevering == null
                                                                                       ? new List<SisteUtlevering>()
                                                                                       : x.SisteUtlevering
                                                                                          .Select(ConvertDelivery)
                                                                                          .ToList()
                                                             }));
                res.Pakkeinfo = ConvertPakkeInfo(m253.Pakkeinfo);
                res.Rolle = ConvertRolle(m253.Rolle);
                res.Sender = m253.Sender;
            }
            if (m253 != null && m253.Allergi.Any())
            {
                res.Allergi = m253.Allergi;
            }
            return res;
        }

        /// <summary>
        /// Assembles the card in this order: merge the current message, merge the previous one if
        /// there is one, and split the entries into stopped or active prescriptions. It then fills
        /// allergies, patient, doctor and institution text, and finally the timestamps. The
        /// patient, doctor and institution sections are filled even when the message contains no
        /// recognised variant. previousM251 goes through MergeAll too, so it may hold any of the
        /// three variants.
        /// </summary>
        public M25MedicationCard Generate(PatientItem patient, M25Item m25Item, M25Item previousM251, Guid doctorUserId, string organizationName)
        {
            var medCard = new M25MedicationCard
            {
                Lib = new List<Prescription>(), StoppedPrescriptions = new List<StoppedPrescription>()
            };
            // M25Message must actually be a MsgHead; otherwise this cast throws.
            var m251 = (MsgHead) m25Item.M25Message;
            LegemidlerIBruk mergedLib = MergeAll(m251);

            if (mergedLib != null)
            {
                IList<EnkeltoppforingLIB> libResepts = GetLibRecords(mergedLib);

                // With no previous message this stays null, and GetStatusForItem then marks every
                // entry "Ny". A previous message with no recognised variant gives an empty list
                // through GetLibRecords, which has the same effect.
                IList<EnkeltoppforingLIB> prevLibResepts = previousM251 == null
                                                               ? null
                                                               : GetLibRecords(MergeAll((MsgHead) previousM251.M25Message));

                foreach (EnkeltoppforingLIB prescription in libResepts)
                {
                    // An entry counts as stopped purely by having Seponering set, and only
                    // MergeM251 ever sets it.
                    if (prescription.Seponering != null)
                    {
                        medCard.StoppedPrescriptions.Add(PopulateStoppedPrescriptionDetails(prescription, patient));
                    }
                    else
                    {
                        medCard.Lib.Add(PopulatePrescriptionDetails(prescription, prevLibResepts, patient));
                    }
                }
                medCard.CaveDetails = PopulateCaveDetails(mergedLib.Allergi);
            }

            PopulatePatientInfo(medCard, patient);
            // The doctor is looked up for every card, whatever the message contained.
            User doctor = userService.GetUserById(doctorUserId);
            medCard.DoctorName = doctor.FullName;

            // The speciality is left null when the doctor has no first speciality.
            medCard.DoctorSpeciality = doctor.GetFirstSpeciality == null ? null : doctor.GetFirstSpeciality.DN;

            medCard.DoctorHprId = doctor.HprId;

            Institution currentInstitution = institutionInformation.GetCurrentInstitution();
            medCard.LocalOrganizationAddress = PrepareAddressString(currentInstitution.StreetAddress,
                                                            currentInstitution.PostalCode,
                                                            currentInstitution.City);
            var instName = currentInstitution.Name;
            // For a hospital the result is "organization, institution". For example,
            // organizationName "Org" with instName "Ward" gives "Org, Ward", while a blank
            // instName drops the comma and gives "Org" followed by instName unchanged. Otherwise
            // only the institution name is used.
            medCard.LocalOrganizationName = serverConfiguration.LocalOrganizationIsHospital
                ? string.Format("{0}{2}{1}", organizationName, instName, string.IsNullOrWhiteSpace(instName) ? string.Empty : ", ")
                : instName;
            // A blank phone number is normalised to an empty string, so the card never holds null
            // here.
            medCard.LocalOrganizationTelephone = !string.IsNullOrWhiteSpace(currentInstitution.PhoneNumber) ? currentInstitution.PhoneNumber : string.Empty;

            // Both formats use the current culture, so month abbreviations follow the server's
            // locale.
            medCard.CurrentDate = clock.Today.ToString("dd. MMM yyyy");
            medCard.CurrentDateTime = clock.Now.ToString("dd. MMM yyyy kl. HH:mm");

            // "G" is the culture's general short date with long time, taken from the stored item's
            // timestamp rather than from the clock.
            medCard.M251DateTime = m25Item.Timestamp.ToString("G");
            medCard.M251Id = m251.Id;
            return medCard;
        }

        /// <summary>
        /// Drops allergies explicitly marked as refuted; a null Avkreftet counts as not refuted and
        /// is kept. The anonymous pair only caches Legemiddelreaksjon for the next step. Atc is
        /// null-safe, while Reaksjon and Kilde are dereferenced directly. Active ingredients are
        /// joined with "," and no space; for example, two ingredients "A" and "B" give "A,B".
        /// </summary>
        private static IList<CaveDetailItem> PopulateCaveDetails(IEnumerable<FM.Common.DataModel.KritiskInformasjon.V2013_04_25.Allergi> allergies)
        {
            return allergies
                .Select(allergy =>
                        new
                        {
                            allergy,
                            reaksjon = allergy.Legemiddelreaksjon
                        })
                .Where(a => !a.allergy.Avkreftet.GetValueOrDefault(false))
                .Select(a => new CaveDetailItem
                    {
                    Atc = a.reaksjon.Atc == null ? null : a.reaksjon.Atc.V,
                    Comment = a.allergy.Kommentar,
                    Name = a.reaksjon.Varenavn,
                    ActiveIngredients = string.Join(",", a.reaksjon.Virkestoff),
                    Reaction = a.allergy.Reaksjon.DN,
                    Source = a.allergy.Kilde.DN,
                    Updated = a.allergy.Oppdatert.ToString("d")
                }).ToList();
        }

        /// <summary>
        /// Returns null when no VibItem can be resolved. The stop details come from the entry's own
        /// Seponering, while the name, ATC and ingredients come from the resolved item and its
        /// viewer.
        /// </summary>
        private StoppedPrescription PopulateStoppedPrescriptionDetails(EnkeltoppforingLIB prescription, PatientItem patient)
        {
            StoppedPrescription res = null;
            var vibItem = GetVibItem(prescription, patient);

            if (vibItem != null)
            {
                var viewer = vibItemViewerProvider.GetViewer(vibItem);
                res = new StoppedPrescription
                {
                    Atc = vibItem.Atc,
                    ActiveIngredients = viewer.ActiveIngredients,
                    Name = viewer.Name,
                    StopComment = prescription.Seponering.Merknad,
                    StopDate = prescription.Seponering.Tidspunkt.ToString("d"),
                    StopReason = prescription.Seponering.Arsak.DN
                };
            }

            return res;
        }

        /// <summary>
        /// Turns a null merge result into an empty list, so callers can always enumerate the
        /// result.
        /// </summary>
        private static IList<EnkeltoppforingLIB> GetLibRecords(LegemidlerIBruk legemidlerIBruk)
        {
            if (legemidlerIBruk != null)
            {
                return legemidlerIBruk.EnkeltoppforingLIB;
            }

            return new List<EnkeltoppforingLIB>();
        }


        /// <summary>
        /// Returns null when no VibItem is resolved. The displayed date prefers the entry's
        /// DatoOppstart and falls back to the viewer's registration date. The reimbursement basis
        /// is shortened when present and otherwise becomes an empty string. The status compares
        /// this entry against the previous message's entries.
        /// </summary>
        private Prescription PopulatePrescriptionDetails(EnkeltoppforingLIB prescription, IEnumerable<EnkeltoppforingLIB> previousLibItems, PatientItem patient)
        {
            Prescription res = null;
            var vibItem = GetVibItem(prescription, patient);
            if (vibItem != null)
            {
                var viewer = vibItemViewerProvider.GetViewer(vibItem);
                res = new Prescription
                    {
                        ActiveIngredients = viewer.ActiveIngredients,
                        Bruk = viewer.UsageText,
                        Indication = viewer.Indication,
                        Bruksomrade = viewer.Application,
                        Date = (prescription.DatoOppstart == null)
                                   ? viewer.RegistrationDate.ToString("d")
                                   : prescription.DatoOppstart.Value.ToString("d"),
                        Dssn = viewer.Dssn,
                        Name = viewer.Name,
                        PrescriptionType = viewer.PrescriptionType.V,
                        ReferenceNumber = vibItem.Prescription.RefNr,
                        ReimbursementBasis = viewer.ReimbursementBasis != null ? ReseptViewerBase.MinimizeRefusjonsHjemmel(viewer.ReimbursementBasis) : string.Empty,
                        ReimbursementCode = viewer.ReimbursementCode,
                        Status = GetStatusForItem(prescription, previousLibItems),
                        ReasonForChange = vibItem.ChangeReason,
                        ValidUntil = (viewer.VibItem != null && viewer.VibItem.Prescription != null &&
                            viewer.VibItem.Prescription.Utloper > System.DateTime.MinValue)
                            ? viewer.VibItem.Prescription.Utloper.ToString("d")
                            : null
                    };
            }
            return res;
        }

        /// <summary>
        /// The embedded document is UTF-8 bytes of XML, decoded and parsed here; malformed XML
        /// makes XElement.Parse throw. The converted document is used only as a gate: a null
        /// conversion, or an Id that is not a Guid, returns null. Lookups then run in order: the
        /// head of the history chain by external id, then by message id (ReseptId), then a newly
        /// created unpersisted item.
        /// </summary>
        private VibItem GetVibItem(EnkeltoppforingLIB prescription, PatientItem patient)
        {
            VibItem item = null;
            var doc = (ReseptDokLegemiddel) converter.ConvertDocument(XElement.Parse(Encoding.UTF8.GetString(prescription.ReseptDokLegemiddelB64)));
            Guid guid;

            if (doc != null && Guid.TryParse(prescription.Id, out guid))
            {
                item = vibItemRepository.LoadHeadOfHistoryChainByExternalId(guid);

                if (item == null)
                {
                    item = vibItemRepository.LoadVibItemByMessageId(prescription.ReseptId);

                    if (item == null)
                    {
                        // Reached only when neither repository lookup finds anything, so every
                        // entry with a valid document and Guid Id yields some item.
                        item = createVibItemFromEnkeltoppforingVib.CreateUnpersistedVibItem(prescription, patient, false, null, null, null);
                    }
                }
            }
            return item;
        }

        /// <summary>
        /// Matches entries across messages by ReseptId alone. No previous list, or no match in it,
        /// gives "Ny". A match with the current entry's MedEndring set to true gives "Endret". Any
        /// other match gives null, meaning unchanged. For example, a ReseptId present in both
        /// messages with MedEndring null returns null. The change flag is read from the current
        /// message, not from comparing the two messages.
        /// </summary>
        private static string GetStatusForItem(EnkeltoppforingLIB prescription, IEnumerable<EnkeltoppforingLIB> previousLibItems)
        {
            if ((previousLibItems == null ? null : previousLibItems.FirstOrDefault(x => x.ReseptId == prescription.ReseptId)) == null)
                return "Ny";
            if (prescription.MedEndring ?? false )
                return "Endret";
            return null;
        }

        /// <summary>
        /// Builds one line of text. For example, IdentityText "X", street "Street 1", postal code
        /// "0001", city "Town" and phone "Mobil: 123" give "(X), Street 1, 0001 Town. Tlf 123.".
        /// Without an address the line is "(X)", with the phone part appended if there is one.
        /// </summary>
        private static void PopulatePatientInfo(M25MedicationCard medCard, PatientItem patient)
        {
            medCard.PatientName = patient.FullName;

            var patientInfo = string.Format("({0})", patient.Patient.IdentityText);

            Address address = patient.Patient.Address;

            if (address != null)
                patientInfo = string.Format("{0}{1}", patientInfo, String.Format(", {0}.", PrepareAddressString(address.StreetAdr, address.PostalCode, address.City)));

            string telephoneText = patient.TelephoneText;

            if (!string.IsNullOrWhiteSpace(telephoneText))
            {
                // Only text with exactly one colon is split, and the label before it is dropped.
                // With no colon, or with two or more, the whole phone text is shown unchanged.
                var tlfParts = telephoneText.Split(':');
                patientInfo = string.Format("{0} Tlf {1}.", patientInfo, tlfParts.Count() == 2 ? tlfParts[1].TrimStart() : telephoneText);
            }

            medCard.PatientDetails = patientInfo;
        }

        /// <summary>
        /// Joins the street, postal code and city, adding a comma only when a street is present.
        /// For example, ("Street 1", "0001", "Town") gives "Street 1, 0001 Town", and ("Street 1",
        /// null, null) gives "Street 1". With no street, the result starts with the space before
        /// the postal code: (null, "0001", "Town") gives " 0001 Town". All parts blank gives an
        /// empty string.
        /// </summary>
        private static string PrepareAddressString(string streetAdr, string postalCode, string city)
        {
            var response = !string.IsNullOrWhiteSpace(streetAdr) ? string.Format("{0}", streetAdr) : string.Empty;
            var addr = string.Empty;

            if (!string.IsNullOrWhiteSpace(postalCode) || !string.IsNullOrWhiteSpace(city))
            {
                var isFirstSection = String.IsNullOrEmpty(response);
                addr = string.Format("{0}{1}{2}",
                                     !isFirstSection ? "," : string.Empty,
                                     !string.IsNullOrWhiteSpace(postalCode) ? string.Format(" {0}", postalCode) : string.Empty,
                                     !string.IsNullOrWhiteSpace(city) ? string.Format(" {0}", city) : string.Empty);
            }

            return string.Format("{0}{1}", response, addr);
        }

        /// <summary>
        /// Copies the six delivery fields from the M253 type to the common type, one for one.
        /// </summary>
        private SisteUtlevering ConvertDelivery(FM.Common.DataModel.M253.V2013_10_08.SisteUtlevering delivery)
        {
            return new SisteUtlevering
                {
                    Bilderef = delivery.Bilderef,
                    DatoForsteDose = delivery.DatoForsteDose,
                    DatoSisteDose = delivery.DatoSisteDose,
                    Ompakkingsgrunn = delivery.Ompakkingsgrunn,
                    RefM10 = delivery.RefM10,
                    UtleveringB64 = delivery.UtleveringB64
                };
        }

        /// <summary>
        /// Keeps a question if it has no answer, or if its code equals the message-from-doctor
        /// code, whether answered or not. Answered questions with any other code are dropped.
        /// Returns null, not an empty list, when nothing is kept or the input is null.
        /// </summary>
        private IList<Sporsmal> ConvertSporsmal(IEnumerable<FM.Common.DataModel.M252.V2013_10_08.Sporsmal> sporsmal)
        {
            if (sporsmal != null)
            {
                var filtered = sporsmal.Where(s => s.Svar == null || s.Kode?.V == PrescriptionQuestionTypes.MessageFromDoctor.V);

                if (filtered.Any())
                {
                    var sporsmalList = new List<Sporsmal>();

                    filtered.ToList().ForEach(x => sporsmalList.Add((Sporsmal) x));

                    return sporsmalList;
                }
            }

            return null;
        }

        /// <summary>
        /// Takes the M251 questions unfiltered. As in the M252 overload, null or empty input gives
        /// null rather than an empty list.
        /// </summary>
        private IList<Sporsmal> ConvertSporsmal(IList<FM.Common.DataModel.M251.V2013_10_08.Sporsmal> sporsmal)
        {
            if (sporsmal != null && sporsmal.Any())
            {
                var sporsmalList = new List<Sporsmal>();

                sporsmal.ToList().ForEach(x => sporsmalList.Add((Sporsmal) x));

                return sporsmalList;
            }

            return null;
        }

        /// <summary>
        /// Never returns null: null or empty input gives an empty list. The three ConvertRolle
        /// overloads behave the same and differ only in the source message type.
        /// </summary>
        private IList<Rolle> ConvertRolle(IList<FM.Common.DataModel.M251.V2013_10_08.Rolle> m251Rolle)
        {
            var rolleList = new List<Rolle>();
            if (m251Rolle != null && m251Rolle.Any())
            {
                m251Rolle.ToList().ForEach(x => rolleList.Add((Rolle) x));
            }
            return rolleList;
        }

        private IList<Rolle> ConvertRolle(IList<FM.Common.DataModel.M252.V2013_10_08.Rolle> m252Rolle)
        {
            var rolleList = new List<Rolle>();
            if (m252Rolle != null && m252Rolle.Any())
            {
                m252Rolle.ToList().ForEach(x => rolleList.Add((Rolle) x));
            }
            return rolleList;
        }

        private IList<Rolle> ConvertRolle(IList<FM.Common.DataModel.M253.V2013_10_08.Rolle> m253Rolle)
        {
            var rolleList = new List<Rolle>();
            if (m253Rolle != null && m253Rolle.Any())
            {
                m253Rolle.ToList().ForEach(x => rolleList.Add((Rolle) x));
            }
            return rolleList;
        }

        /// <summary>
        /// Returns null for null input; otherwise it copies the order deadline and the first and
        /// last dosing dates.
        /// </summary>
        private Pakkeinfo ConvertPakkeInfo(FM.Common.DataModel.M252.V2013_10_08.Pakkeinfo pakkeinfo)
        {
            if (pakkeinfo == null)
                return null;

            return new Pakkeinfo
                {
                    Bestillingsfrist = pakkeinfo.Bestillingsfrist,
                    ForsteDoseringsdato = pakkeinfo.ForsteDoseringsdato,
                    SisteDoseringsdato = pakkeinfo.SisteDoseringsdato
                };
        }

        /// <summary>
        /// Same mapping as the M252 overload, applied to the M253 package info type.
        /// </summary>
        private Pakkeinfo ConvertPakkeInfo(FM.Common.DataModel.M253.V2013_10_08.Pakkeinfo pakkeinfo)
        {
            if (pakkeinfo == null)
                return null;

            return new Pakkeinfo
            {
                Bestillingsfrist = pakkeinfo.Bestillingsfrist,
                ForsteDoseringsdato = pakkeinfo.ForsteDoseringsdato,
                SisteDoseringsdato = pakkeinfo.SisteDoseringsdato
            };
        }

    }
}
