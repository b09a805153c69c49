/*
 * Turns a stored prescription item (VibItem) and optional interaction and cave data (LibItemInfo)
 * into an IsFk.Resept export record. Convert is the only public entry point. It cleans and updates
 * the M1 prescription document and stores its goods and drug parts as UTF-8 bytes, optionally
 * passing them through a V25-to-V24 converter. It then fills the metadata: ids, status, stop and
 * deletion data, names, strengths, approval date, anticoagulant data and warnings. The private
 * helpers read the drug part of the stored document and prefer catalogue data from the medication
 * service, falling back to values inside the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using VALMEBEX.Common.DataModel.DocumentConverter.V25ToV24;
using FM.Common.DataModel.DocumentConverter.V25ToV24;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using VALMEBEX.Common.Utilities;
using FM.Common.Utilities;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.Core.Utilities;
using IsFk = FM.Common.DataModel.EpjApi;
using Resept = FM.Common.DataModel.M1.V2013_10_08.Resept;
using ReseptDokLegemiddel = FM.Common.DataModel.EpjApi.ReseptDokLegemiddel;
using ReseptDokHandelsvare = FM.Common.DataModel.EpjApi.ReseptDokHandelsvare;

namespace FM.Core.Businesslogic.Epj
{
    using VarselSlv = FM.Common.DataModel.EpjApi.VarselSlv;
    using Resept = FM.Common.DataModel.M1.V2013_10_08.Resept;
    /// <summary>
    /// Has no per-conversion state. Every field is a readonly dependency set once in the
    /// constructor, apart from the shared static I18N text source.
    /// </summary>
    public class VibItemToReseptConverter : IVibItemToReseptConverter
    {
        private readonly IWcfMedicationService medicationService;
        private readonly IClock clock;
        private readonly IUserRepository userRepository;
        private readonly IUpdateLegemiddel updateLegemiddel;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IM1V25ToV24DocumentConverter documentConverter;
        private readonly IProvidePrescriberInfo prescriberInfo;
        private readonly IFreeTextMedicationRepository freeTextRepository;
        private readonly IPreparationRepository preparationRepository;
        /// <summary>
        /// Supplies the fallback and label texts, such as the 'not specified' value and the
        /// headings for interaction and double-medication comments.
        /// </summary>
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        /// <summary>
        /// Stores the dependencies without null checks. A missing dependency fails only when the
        /// code path that uses it runs.
        /// </summary>
        public VibItemToReseptConverter(
            IWcfMedicationService medicationService,
            IClock clock,
            IUserRepository userRepository,
            IUpdateLegemiddel updateLegemiddel,
            IVibItemRepository vibItemRepository,
            IM1V25ToV24DocumentConverter documentConverter,
            IProvidePrescriberInfo prescriberInfo,
            IFreeTextMedicationRepository freeTextRepository,
            IPreparationRepository preparationRepository)
        {
            this.medicationService = medicationService;
            this.clock = clock;
            this.userRepository = userRepository;
            this.updateLegemiddel = updateLegemiddel;
            this.vibItemRepository = vibItemRepository;
            this.documentConverter = documentConverter;
            this.prescriberInfo = prescriberInfo;
            this.freeTextRepository = freeTextRepository;
            this.preparationRepository = preparationRepository;
        }

        /// <summary>
        /// Only the presence of vibDate matters here: it switches on lesVarerIBruk mode. In that
        /// mode VibStatus, interaction data, SLV warnings and double-medication text are left out,
        /// the creation date may come from an earlier draft, and the full administration history is
        /// exported. The later clean-up and element removal act on the object returned by
        /// FixXmlSorting.
        /// </summary>
        public IsFk.Resept Convert(VibItem prescription, string previousPrescriptionRfId, LibItemInfo lib, bool convertM1ToV24, DateTime? vibDate = null)
        {
            var lesVarerIBruk = vibDate.HasValue;
            var m1Convert = (Resept)prescription.Prescription.FixXmlSorting();

            // Remove control Ascii characters (tab, line feed...) in SI code as they generate Schema errors in Eprescription
            if (m1Convert.ReseptDokLegemiddel?.Forskrivning != null
                && !string.IsNullOrWhiteSpace(m1Convert.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel))
            {
                // RemoveAsciiChars turns tab and newline into spaces and drops every other
                // character below 0x20. For example, "1 x 2\r\n" becomes "1 x 2 ".
                m1Convert.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel = RemoveAsciiChars(m1Convert.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel);
            }

            if (m1Convert.Legemiddel != null && m1Convert.ReseptDokLegemiddel != null)
            {
                // Needs both the Legemiddel and the drug part. The updated Forskrivning is set
                // before serialization, so the exported bytes contain it.
                m1Convert.ReseptDokLegemiddel.Forskrivning =
                   this.updateLegemiddel.UpdateLegemiddelInstance(m1Convert.ReseptDokLegemiddel.Forskrivning, m1Convert.Legemiddel, this.medicationService);
            }

            var principalRfIdToSetInIsFkFile = prescription.RfId;
            if (string.IsNullOrWhiteSpace(principalRfIdToSetInIsFkFile))
            {
                // The RfId written back here is used for ReseptId only when includeRfId holds.
                // Otherwise it is still generated and stored, but it is not exported.
                principalRfIdToSetInIsFkFile = this.vibItemRepository.UpdateRfId(prescription.Id); //Oppdaterer RfId i databasen, kun for back-compat
            }

            var isDraft = prescription.CurrentState == VibItemStates.Draft;
            // An item counts as registration-only either by its prescription type or when a
            // multidose type is set to anything other than Eresept.
            var isRegistrationOnly = prescription.PrescriptionType == PrescriptionType.RegistrationOnly || ((prescription.MultidosePrescriptionType != null) &&
                                     prescription.MultidosePrescriptionType != PrescriptiontypeM25.Eresept);
            var hasSignature = prescription.M1ConvertedClone?.Signature?.SignatureValue != null;
            var isImported = prescription.PrescriptionType == PrescriptionType.ImportedPrescription;
            // ReseptId is filled only for an item that is not a draft and not registration-only,
            // and that has a signature value on its converted clone or was imported. For example,
            // a signed item still in Draft state gets an empty ReseptId.
            var includeRfId = !isDraft && !isRegistrationOnly && (hasSignature || isImported);

            // An empty string stands in for absent values: ForrigeForskrivningsId when
            // PreviousVibItemId is Guid.Empty, and VibStatus in lesVarerIBruk mode.
            var result = new IsFk.Resept
            {
                ReseptId = includeRfId ? principalRfIdToSetInIsFkFile : string.Empty,
                ForskrivningsId = prescription.Id.ToString(),
                ForrigeForskrivningsId = prescription.PreviousVibItemId != Guid.Empty ? prescription.PreviousVibItemId.ToString() : string.Empty,
                VibStatus = lesVarerIBruk ? string.Empty : this.GetVibStatus(prescription),
            };

            if (m1Convert.ReseptDokHandelsvare != null)
            {
                // Empty and unused elements are removed before the untyped XML is taken, so
                // neither the V24 conversion nor the stored bytes contain them.
                m1Convert.ReseptDokHandelsvare.RemoveEmptyElementsAndElementsNotUsedInM1();
                // When convertM1ToV24 is false, the untyped M1 XML is serialized unchanged.
                var handelsVareWorkingDoc = convertM1ToV24 ? this.documentConverter.ConvertDocument(m1Convert.ReseptDokHandelsvare.Untyped) : m1Convert.ReseptDokHandelsvare.Untyped;
                result.ReseptDokHandelsvare = new ReseptDokHandelsvare { TypedValue = Encoding.UTF8.GetBytes(handelsVareWorkingDoc.ToString()) };
            }
            if (m1Convert.ReseptDokLegemiddel != null)
            {
                // Same treatment as the goods part: removal first, then optional V24 conversion,
                // then the UTF-8 bytes of the XML text.
                m1Convert.ReseptDokLegemiddel.RemoveEmptyElementsAndElementsNotUsedInM1();
                var legemiddelWorkingDoc = convertM1ToV24 ? this.documentConverter.ConvertDocument(m1Convert.ReseptDokLegemiddel.Untyped) : m1Convert.ReseptDokLegemiddel.Untyped;
                result.ReseptDokLegemiddel = new ReseptDokLegemiddel { TypedValue = Encoding.UTF8.GetBytes(legemiddelWorkingDoc.ToString()) };
            }

            // AnsvarligLege stays unset when no responsible doctor id is stored.
            if (prescription.PrescriptionProperties.ResponsibleDoctorId.HasValue)
            {
                result.AnsvarligLege = this.userRepository.GetUserNameByUserId(prescription.PrescriptionProperties.ResponsibleDoctorId.Value);
            }

            if (!string.IsNullOrWhiteSpace(prescription.InstitutedByName))
            {
                result.InstituertAv = prescription.InstitutedByName;
            }

            result.InstitueringsDato = prescription.TreatmentStartDate;

            if (prescription.TreatmentStop != null)
            {
                DateTime stopDateTimeToExport;

                string stoppedBy = null;
                // The stopper is chosen in priority order: the user who stopped it, then the last
                // editor if it is only proposed for stopping, then the external name. If none of
                // these applies, SeponertAv falls back to the 'not specified' text.
                if (prescription.TreatmentStop.StoppedByUserId.HasValue)
                {
                    stoppedBy = this.userRepository.GetUserNameByUserId(prescription.TreatmentStop.StoppedByUserId.Value);
                }
                else if (prescription.PrescriptionProperties.IsProposedToSeponate)
                {
                    stoppedBy = this.userRepository.GetUserNameByUserId(prescription.AuthoringInfo.LastChangeMadeByUserId);
                }
                else if (!string.IsNullOrEmpty(prescription.TreatmentStop.StoppedByExternalName))
                {
                    stoppedBy = prescription.TreatmentStop.StoppedByExternalName;
                }

                // Marks a stop that a user carried out on the same day as its stop date. Such a
                // stop exports its action time rather than a derived stop time.
                var isStoppedActivelyByUrgency = prescription.TreatmentStop.StoppedActivelyByUser && prescription.TreatmentStop.ActionTime.Date == prescription.TreatmentStop.StopDate.Date;

                // If PersistedStopDateTime is null, the comparison is false and midnight after the
                // stop date is used. For example, a stop date of day D with no later stored time
                // exports D+1 00:00, while a stored time of D 14:30 exports D 14:30. A StopDate of
                // DateTime.MinValue also falls through to ActionTime.
                if (prescription.TreatmentStop.StopDate > DateTime.MinValue && !isStoppedActivelyByUrgency)
                {
                    //hvis vi har et eksplisitt stoppDato
                    stopDateTimeToExport = prescription.TreatmentStop.PersistedStopDateTime > prescription.TreatmentStop.StopDate
                                        ? prescription.TreatmentStop.PersistedStopDateTime.Value         //... og et eksplisitt stopptid
                                        : prescription.TreatmentStop.StopDate.AddDays(1);                   //... eller en midnatt stoppdato (av historiske årsaker, se SiHp-servern)
                }
                else
                {
                    //hvis stoppet ble gjennomført i dag, eller er en opphør-registrering uten stoppdato
                    stopDateTimeToExport = prescription.TreatmentStop.ActionTime;
                }

                // Seponeringsgrunn prefers the free comment, then the display name of the coded
                // reason, then 'not specified'. Kladd is true only for a proposed stop and null
                // otherwise.
                result.SeponeringsInfomasjon = new SeponeringsInfomasjon
                {
                    SeponertAv = stoppedBy ?? I18N.EpjApiNotSpecified,
                    Seponeringstidspunkt = stopDateTimeToExport,
                    Seponeringsdato = prescription.TreatmentStop.StopDate,
                    Seponeringsgrunn = prescription.TreatmentStop.Comment ?? prescription.TreatmentStop.Reason?.DN ?? I18N.EpjApiNotSpecified,
                    Kladd = prescription.PrescriptionProperties.IsProposedToSeponate ? (bool?)true : null
                };
            }

            if (prescription.IsDeleted)
            {
                string deletedBy = null;
                // Starts out with only the raw stored reason value. The lookups below replace it
                // when a display name is found.
                CS reasonForDeletion = new CS { V = prescription.DeletionInfo?.DeletedForReason };

                // A user id that is not a valid Guid leaves SlettetAv null. This field uses the
                // full name, whereas the other user fields use the user name.
                if (!string.IsNullOrWhiteSpace(prescription.DeletionInfo?.UserId) && Guid.TryParse(prescription.DeletionInfo.UserId, out var deleter))
                {
                    deletedBy = this.userRepository.GetFullNameByUserId(deleter);
                }

                if (!string.IsNullOrWhiteSpace(prescription.DeletionInfo?.DeletedForReason))
                {
                    // The reason is looked up first as a VibItemDeletionReason. Only if that has
                    // no display name is the CV extension tried, and its result is used only when
                    // it supplies a display name. Otherwise the first lookup is kept with its
                    // blank DN.
                    var iso21090Cs = VibItemDeletionReason.FromValue(prescription.DeletionInfo?.DeletedForReason);
                    reasonForDeletion = new CS { V = iso21090Cs.V, DN = iso21090Cs.DN };
                    if (string.IsNullOrWhiteSpace(reasonForDeletion.DN))
                    {
                        var iso21090Cv = VibItemDeletionReasonExtension.CvFromValue(prescription.DeletionInfo?.DeletedForReason);
                        if (!string.IsNullOrWhiteSpace(iso21090Cv.DN))
                        {
                            reasonForDeletion = new CS { V = iso21090Cv.V, DN = iso21090Cv.DN };
                        }
                    }
                }

                result.SlettingsInformasjon = new SlettingsInformasjon
                {
                    Begrunnelse = reasonForDeletion,
                    Tidspunkt = prescription.DeletionInfo.DeletedTime,
                    SlettetAv = deletedBy,
                };
            }

            // Exports the code value of the prescription type.
            result.RegistreringsType = prescription.PrescriptionType.V;

            result.Kortdose = (CV)(prescription.PrescriptionProperties.ShortDosing == null ? null : prescription.PrescriptionProperties.ShortDosing);

            // In lesVarerIBruk mode, the repository may return the creation date of an earlier
            // draft version. A null result falls back to the Forskrivningsdato of the document.
            result.ForskrivningsDato = lesVarerIBruk ? vibItemRepository.GetCreationDateForLesVarerIBrukIfPreviousVersionWasDraft(prescription.Id, prescription.StateChangeDate) ?? m1Convert.Forskrivningsdato : m1Convert.Forskrivningsdato;
            // These three helpers read prescription.Prescription, not m1Convert, and each returns
            // null instead of a blank string.
            result.Varenavn = this.GetVarenavn(prescription);
            result.Styrke = this.GetStrengthDescription(prescription);
            result.Legemiddelform = this.GetGalenicForm(prescription);

            // Set to true only for drafts. Other items get null, so the flag is left unset.
            result.Kladd = prescription.CurrentState != VibItemStates.Draft ? (bool?)null : true;

            result.RegistrertAv = this.userRepository.GetUserNameByUserId(prescription.AuthoringInfo.LastEditedBy);

            // SignertAv stays null until an approver is recorded.
            result.SignertAv = prescription.AuthoringInfo.ApprovedBy != null ? this.userRepository.GetUserNameByUserId(prescription.AuthoringInfo.ApprovedBy.Value) : null;

            result.Forskriver = this.prescriberInfo.GetPrescriberFromVibItem(prescription, false);

            if (!lesVarerIBruk && prescription.IsLib && lib != null)
            {
                // Only the highest level is exported: red beats orange, orange beats green, and
                // None is used when no flag is set.
                result.InteraksjonsInformasjon = new InteraksjonsInformasjon
                {
                    InteraksjonsNiva = (CS)(lib.HasRedInteraction ? InteractionRelevance.Red : lib.HasOrangeInteraction ? InteractionRelevance.Orange : lib.HasGreenInteraction ? InteractionRelevance.Green : InteractionRelevance.None),
                    Kommentar = GetInteractionKommentar(lib),
                };
            }



            if (!lesVarerIBruk && lib?.SlvWarnings != null && lib.SlvWarnings.Any())
            {
                // Distinct relies on the warning type's own equality before each warning is mapped
                // to a VarselSlv.
                result.VarselSlv = lib.SlvWarnings.Distinct().Select(x => new VarselSlv
                {
                    Type = x.CodedType,
                    Overskrift = x.Header,
                    Varseltekst = x.WarningText,
                }).ToList();
            }

            // Exports the history group id, not the item's own Id.
            result.LibId = prescription.HistoryGroupId.ToString();

            if (!string.IsNullOrEmpty(prescription.PrescriptionProperties.BegrunnelseGeneriskBytte))
            {
                result.BegrunnelseReservasjonGeneriskBytte = prescription.PrescriptionProperties.BegrunnelseGeneriskBytte;
            }

            var adms = this.vibItemRepository.GetAdministreringDayHistory(prescription.Id, prescription.StateChangeDate);
            if (adms.Any())
            {
                // Outside lesVarerIBruk mode, only the first entry of the repository list is sent.
                // An empty list leaves Administrering unset.
                result.Administrering = !lesVarerIBruk ? new List<Administrering> { adms.First() } : adms;
            }

            // Not set for draft
            if (!isDraft)
            {
                // The approval date is set only through one of the three branches below. Items
                // that match none of them get no GodkjenningsDato.
                var eResept = prescription.PrescriptionType == PrescriptionType.ElectronicOrPrintoutPrescription;
                var isElectronic = prescription.PrescriptionType == PrescriptionType.ElectronicPrescription;
                var isPrintout = prescription.PrescriptionType == PrescriptionType.PrintoutPrescription;
                var isFax = prescription.PrescriptionType == PrescriptionType.FaxPrescription;
                var isPhone = prescription.PrescriptionType == PrescriptionType.PhonePrescription;
                var isNotInRetsept = prescription.CurrentState == VibItemStates.NotInRf;

                // Because && binds tighter than ||, this reads as: a signed electronic
                // prescription, or a printout or fax prescription in NotInRf state with no M5
                // information.
                if (isElectronic && hasSignature || (isPrintout || isFax) && isNotInRetsept && prescription.M5Info == null)
                {
                    // må bruke forskrivningsdatoen (= opphavdato på E2B-meldingen) fra orginal forskrivningsmelding pga Reseptformidleren, som ikke kjenner hva GVOP er
                    result.GodkjenningsDato = prescription.M1ConvertedClone.MsgInfo.GenDate;
                }
                else if (isRegistrationOnly || isPhone)
                {
                    // HÅPEN_4.3 trenger vi at GODKJENNELSE er f.eks. 06.05.2013, MEN ikke mer enn 24 timer eldre enn SENDT/REGISTRERT/opprettet
                    result.GodkjenningsDato = lib == null || string.IsNullOrEmpty(lib.ApprovedBy) ? prescription.M1ConvertedClone.MsgInfo.GenDate : prescription.StateChangeDate;
                }
                else if (eResept && lib != null && !string.IsNullOrEmpty(lib.ApprovedBy))
                {
                    //Blir brukt ved avlesing fra Lib og VIB
                    result.GodkjenningsDato = prescription.StateChangeDate;
                }
            }

            if (prescription.IsAnticoagulant && prescription.AntiCoagulantDosingProperties != null)
            {
                // DatoInrKontroll is exported only when an INR value exists. The maximum comes
                // from the final INR level and the minimum from the initial level.
                result.AkInformasjon = new AkInformasjon
                {
                    DatoInrKontroll = prescription.AntiCoagulantDosingProperties.Inr == null ? (DateTime?)null : prescription.AntiCoagulantDosingProperties.DateCurrentInrControl,
                    DatoNesteInrKontroll = prescription.AntiCoagulantDosingProperties.DateNextInrControl,
                    Inr = prescription.AntiCoagulantDosingProperties.Inr,
                    DatoNesteDosekontroll = prescription.AntiCoagulantDosingProperties.ControlDate,
                    InrMaximum = prescription.AntiCoagulantDosingProperties.AnbInrNivaFinal,
                    InrMinimum = prescription.AntiCoagulantDosingProperties.AnbInrNivaInitial,
                    Kommentar = prescription.AntiCoagulantDosingProperties.Commentary,
                };
            }

            if (lib != null)
            {
                if (lib.HasCave)
                {
                    // Empty Guids are skipped, so an item whose cave entries all have Guid.Empty
                    // gets no CaveVarsel from this step.
                    var caveIds = lib.CaveItems
                        .Where(ci => ci.CaveGroupId != Guid.Empty)
                        .Select(ci => ci.CaveGroupId.ToString())
                        ?.ToList();

                    if (caveIds != null && caveIds.Count > 0)
                    {
                        // CaveIds can never be equal, but duplicates have been seen in VB.
                        result.CaveVarsel = new CaveVarsel
                        {
                            CaveId = caveIds.Distinct().ToList(),
                        };
                    }

                    // The override reason is written even when no cave ids were found.
                    if (!string.IsNullOrWhiteSpace(lib.ReasonForIgnoringCaveWarning))
                    {
                        // When no cave ids were found, CaveVarsel is created here to hold the reason.
                        result.CaveVarsel = result.CaveVarsel ?? new CaveVarsel();
                        result.CaveVarsel.BegrunnelseTilOverstyring = lib.ReasonForIgnoringCaveWarning;
                    }
                }

                // For example, with Name "A" and warning names ["B", null, "C"], the text is
                // "<label>: A, B, C". With a null name list it ends in "A, " with nothing after
                // it.
                if (lib.HasDoubleMedicationWarning && !lesVarerIBruk)
                {
                    // Null names are skipped. When the name list itself is null, Join gets an empty
                    // sequence.
                    result.DobbeltForskrivningsvarsel =
                         $"{I18N.EpjApiLesVarerIBrukDoubleMedicationComment}: {lib.Name}, {string.Join(", ", lib.DoubleMedicationWarningNames?.Where(d => d != null) ?? Enumerable.Empty<string>())}";
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the interaction comment as a heading followed by one indented line per substance.
        /// The red names come first, then orange, then green, each group sorted. Distinct keeps the
        /// first place a name appears, so a name listed as both red and green stays with the red
        /// entries. For example, red ["X"] and green ["A"] give "heading\n  X,\n  A".
        /// </summary>
        private static string GetInteractionKommentar(LibItemInfo lib)
        {
            var list = new List<string>();

            var redInteractions = lib.InteractsRedAgainst ?? new List<string>();
            var orangeInteractions = lib.InteractsOrangeAgainst ?? new List<string>();
            var greenInteractions = lib.InteractsGreenAgainst ?? new List<string>();

            list.AddRange(redInteractions.OrderBy(x => x));
            list.AddRange(orangeInteractions.OrderBy(x => x));
            list.AddRange(greenInteractions.OrderBy(x => x));

            // The three flags decide, not the lists. If no flag is set, the result is empty even
            // when the lists contain names.
            if (!lib.HasRedInteraction && !lib.HasOrangeInteraction && !lib.HasGreenInteraction)
            {
                return string.Empty;
            }

            return string.Format("{0}\n  {1}", I18N.S01To05InteractionToolTip, string.Join(",\n  ", list.Distinct()));
        }

        /// <summary>
        /// These are the three values that Convert can write to VibStatus.
        /// </summary>
        private static class ExportVibStatus
        {
            public static string Vib => "VIB";

            public static string Import => "Import";

            public static string History => "Historikk";
        }

        /// <summary>
        /// An item that is not in VIB and not stopped is Import. Any other item that is not the
        /// head of its history chain is always Historikk. For example, a head item stopped today by
        /// a same-day user action is Historikk, while a head item whose stop date is today but was
        /// set on an earlier day is VIB.
        /// </summary>
        private string GetVibStatus(VibItem vibItem)
        {
            if (!vibItem.InVib && vibItem.TreatmentStop == null)
            {
                return ExportVibStatus.Import;
            }

            if (vibItem.IsHeadOfHistoryChain)
            {
                //only export status 'vib' if the topmost vibitem in history group is not stopped,
                // or proposed stopped, or stopped in the future, or stopped today without urgency, or M5 is pending or failed
                if (vibItem.TreatmentStop == null ||
                    (vibItem?.PrescriptionProperties != null && vibItem.PrescriptionProperties.IsProposedToSeponate) ||
                    vibItem.TreatmentStop.StopDate.Date > this.clock.Today ||
                    (vibItem.TreatmentStop.StopDate.Date == this.clock.Today &&
                     !(vibItem.TreatmentStop.StoppedActivelyByUser &&
                       vibItem.TreatmentStop.ActionTime.Date == vibItem.TreatmentStop.StopDate.Date)) ||
                    vibItem.CurrentState == VibItemStates.M5Pending ||
                    vibItem.CurrentState == VibItemStates.M5Failed)
                {
                    return ExportVibStatus.Vib;
                }
            }

            return ExportVibStatus.History;
        }

        /// <summary>
        /// The input must not be null, because foreach would throw. Convert calls this only after
        /// checking for whitespace. Characters from 0x20 upward, including 0x7F, are kept
        /// unchanged.
        /// </summary>
        internal static string RemoveAsciiChars(string dssn)
        {
            var builder = new StringBuilder();

            foreach (var c in dssn)
            {
                //Control chars tab or new line have been seen in code. Replace with space.
                if (c == '\t' || c == '\n')
                {
                    builder.Append(" ");
                    continue;
                }

                // Control chars are [0x00, 0x1f]
                if (c >= 0x20)
                {
                    builder.Append(c);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Uses the first source that applies: the stored preparation for preparation
        /// prescriptions, then the package, then the brand, then the active substance. A blank
        /// result becomes null.
        /// </summary>
        private string GetGalenicForm(VibItem vibItem)
        {
            string legemiddelform = null;

            var drugPartOftheM1Response = vibItem?.Prescription?.ReseptDokLegemiddel;
            if (drugPartOftheM1Response != null)
            {
                if (vibItem.IsPreparationPrescription)
                {
                    legemiddelform = this.preparationRepository.GetPreparationByPrescriptionId(vibItem.Id)?.Legemiddelblanding?.Legemiddelform?.DN;
                }
                else if (drugPartOftheM1Response.Forskrivning.Legemiddelpakning != null)
                {
                    var lp = drugPartOftheM1Response.Forskrivning.Legemiddelpakning;

                    // The Select and Where chain is deferred. It is evaluated once by Count and
                    // again by the Join below.
                    var legemiddelform_fks = this.medicationService
                        .GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(lp.Varenr, true)
                        .Select(x => (OppfLegemiddelMerkevare)x)
                        .Select(x => x.LegemiddelMerkevare).Where(x => x?.LegemiddelformKort != null);

                    // Use from Fks if available else from M1-response
                    legemiddelform = legemiddelform_fks.Count() > 0 ? string.Join(", ", legemiddelform_fks.Select(x => x.LegemiddelformKort.DN).Distinct()) : lp.LegemiddelformKort.DN;
                }
                else if (drugPartOftheM1Response.Forskrivning.LegemiddelMerkevare?.LegemiddelformKort != null)
                {
                    legemiddelform = drugPartOftheM1Response.Forskrivning.LegemiddelMerkevare.LegemiddelformKort.DN;
                }
                else if (drugPartOftheM1Response.Forskrivning.LegemiddelVirkestoff?.LegemiddelformKort != null)
                {
                    legemiddelform = drugPartOftheM1Response.Forskrivning.LegemiddelVirkestoff.LegemiddelformKort.DN;
                }
            }

            return string.IsNullOrWhiteSpace(legemiddelform) ? null : legemiddelform;
        }

        /// <summary>
        /// A free-text medication overrides the catalogue. For example, 500 mg per 5 ml gives "500
        /// mg / 5 ml". If the free-text record is not found, the result is null.
        /// </summary>
        private string GetStrengthDescription(VibItem vibItem)
        {
            string strength = null;
            var drugPartOftheM1Response = vibItem?.Prescription?.ReseptDokLegemiddel;
            if (drugPartOftheM1Response != null)
            {
                IEnumerable<VirkestoffMedStyrke> virkestoffMedStyrke = null;

                if (vibItem.PrescriptionProperties.FreeTextMedicationId.HasValue)
                {
                    var freeMed = this.freeTextRepository.LoadFreeTextMedication(vibItem.PrescriptionProperties.FreeTextMedicationId.Value);
                    if (freeMed != null)
                    {
                        strength = $"{freeMed.Strength} {freeMed.StrengthUnit}";
                        if (freeMed.StrengthDenominator != null)
                        {
                            strength = $"{strength} / {freeMed.StrengthDenominator} {freeMed.StrengthDenominatorUnit}";
                        }
                    }
                }
                else
                {
                    // The catalogue is searched by package item number, then brand id, then
                    // substance id, taking the first that is present and not blank. If none is
                    // present, the empty sequence below results in null.
                    if (drugPartOftheM1Response.Forskrivning.Legemiddelpakning != null && !string.IsNullOrWhiteSpace(drugPartOftheM1Response.Forskrivning.Legemiddelpakning.Varenr))
                    {
                        virkestoffMedStyrke = this.medicationService.GetVirkestoffMedStyrkeForLegemiddelpakning(drugPartOftheM1Response.Forskrivning.Legemiddelpakning.Varenr).Select(x => (VirkestoffMedStyrke)x);
                    }
                    else if (drugPartOftheM1Response.Forskrivning.LegemiddelMerkevare != null && !string.IsNullOrWhiteSpace(drugPartOftheM1Response.Forskrivning.LegemiddelMerkevare.Id))
                    {
                        virkestoffMedStyrke = this.medicationService.GetVirkestoffMedStyrkeForLegemiddelMerkevare(drugPartOftheM1Response.Forskrivning.LegemiddelMerkevare.Id).Select(x => (VirkestoffMedStyrke)x);
                    }
                    else if (drugPartOftheM1Response.Forskrivning.LegemiddelVirkestoff != null && !string.IsNullOrWhiteSpace(drugPartOftheM1Response.Forskrivning.LegemiddelVirkestoff.Id))
                    {
                        virkestoffMedStyrke = this.medicationService.GetVirkestoffMedStyrkeForLegemiddelVirkestoff(drugPartOftheM1Response.Forskrivning.LegemiddelVirkestoff.Id).Select(x => (VirkestoffMedStyrke)x);
                    }

                    strength = GenerateStrengthDescription(virkestoffMedStyrke);
                }
            }

            return string.IsNullOrWhiteSpace(strength) ? null : strength;
        }

        /// <summary>
        /// Each substance that has a strength gives "V U", or "V U/V2 U2" when it has a
        /// denominator. Substances without a strength are skipped. For example, 10 mg and 1 mg per
        /// 1 ml give "10 mg / 1 mg/1 ml". A null input gives an empty string.
        /// </summary>
        private static string GenerateStrengthDescription(IEnumerable<VirkestoffMedStyrke> virkestoffMedStyrke)
        {
            var changedStrengths = new List<string>();
            foreach (var vms in virkestoffMedStyrke ?? new List<VirkestoffMedStyrke>())
            {
                if (vms.Styrke != null)
                {
                    var currentStrength = $"{vms.Styrke.V} {vms.Styrke.U}";
                    if (vms.StyrkeNevner != null)
                    {
                        currentStrength += $"/{vms.StyrkeNevner.V} {vms.StyrkeNevner.U}";
                    }

                    changedStrengths.Add(currentStrength);
                }
            }

            return string.Join(" / ", changedStrengths);
        }

        /// <summary>
        /// Works through the package, then the brand, then the active substance, then the mixture.
        /// A blank result becomes null.
        /// </summary>
        private string GetVarenavn(VibItem vibItem)
        {
            string nameString = null;
            var drugPartOftheM1Response = vibItem?.Prescription?.ReseptDokLegemiddel;
            if (drugPartOftheM1Response != null)
            {
                if (drugPartOftheM1Response.Forskrivning.Legemiddelpakning != null)
                {
                    var lp = drugPartOftheM1Response.Forskrivning.Legemiddelpakning;

                    var varenavn_fks = this.medicationService
                        .GetOppfLegemiddelMerkevareByLegemiddelPakningVarenummer(lp.Varenr, true)
                        .Select(x => (OppfLegemiddelMerkevare)x)
                        .Select(x => x.LegemiddelMerkevare).Where(x => x != null);

                    // Use from Fks if available else from M1-response
                    nameString = varenavn_fks.Count() > 0 ? string.Join(", ", varenavn_fks.Select(x => x.Varenavn).Distinct()) : lp.PakningsinfoResept?.Count > 0 ? string.Join(", ", lp.PakningsinfoResept.Select(pi => pi.Varenavn)) : lp.NavnFormStyrke;
                }
                else if (drugPartOftheM1Response.Forskrivning.LegemiddelMerkevare != null)
                {
                    nameString = drugPartOftheM1Response.Forskrivning.LegemiddelMerkevare.Varenavn;
                }
                else if (drugPartOftheM1Response.Forskrivning.LegemiddelVirkestoff != null)
                {
                    var virkestoffid = drugPartOftheM1Response.Forskrivning.LegemiddelVirkestoff.Id;

                    // The substance is looked up by its single id. When the catalogue returns
                    // nothing, the display name of the ATC code in the document is used instead.
                    var virkestoff_fks = this.medicationService.GetOppfVirkestoffsByLegemiddelVirkestoffIds(new List<string> { virkestoffid })
                        .Select(x => (OppfVirkestoff)x)
                        .Select(x => x.Virkestoff).Where(x => x != null);

                    // Use from Fks if available else from M1-response
                    nameString = virkestoff_fks.Count() > 0 ? string.Join(", ", virkestoff_fks.Select(x => x.Navn).Distinct()) : drugPartOftheM1Response.Forskrivning.LegemiddelVirkestoff.Atc.DN;
                }
                else if (drugPartOftheM1Response.Forskrivning.Legemiddelblanding != null)
                {
                    nameString = drugPartOftheM1Response.Forskrivning.Legemiddelblanding.Navn;
                }
            }

            return string.IsNullOrWhiteSpace(nameString) ? null : nameString;
        }
    }
}
