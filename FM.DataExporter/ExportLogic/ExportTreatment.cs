/*
 * Turns a stored treatment and its prescription versions into the export schema types for
 * medicine, vaccine, nutrition and medical-supply treatments, pulling extra fields from archived
 * ERM1 or M1 messages in the patient message list. ExportSingleTreatment classifies the treatment
 * and calls the matching Export* builder. It then hands the result to AddTreatment, which appends
 * it to the caller's BehandlingerLocalType only when CheckDataIntegrity finds every prescription
 * reference resolved. Each builder walks the versions of prescriptions that have an active
 * version. It makes one details entry per distinct M1 document and one Prescription entry per
 * version through GetPrescription. The two public ExportUndoneOrRejected methods build the same
 * shapes from EPJ API resepts that have no local version, sharing a set of included resept ids
 * with the caller. Messages are read through GetMsgHead and GetResept, which also convert the
 * older resept document type.
 */
using FM.FhirDataExporter.ExportLogic;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.DocumentConverter.V24ToV25;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
using static dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.BehandlingerLocalType;
using Address = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Address;
using BehandlingerLocalType = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport.BehandlingerLocalType;
using CS = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CS;
using CV = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.CV;
using EkspAnm = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.EkspAnm;
using HandelsvareForskrivningsInfo = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.HandelsvareForskrivningsInfo;
using Helseperson = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Helseperson;
using Ident = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Ident;
using Indikasjon = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Indikasjon;
using InstituertAv = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.InstituertAv;
using LegemiddelForskrivningsInfo = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.LegemiddelForskrivningsInfo;
using M1 = FM.Common.DataModel.M1.V2013_10_08;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;
using Organisasjon = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Organisasjon;
using Prescription = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Prescription;
using Resept = FM.Common.DataModel.M1.V2013_10_08.Resept;
using ReseptDokHandelsvare = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ReseptDokHandelsvare;
using ReseptDokLegemiddel = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ReseptDokLegemiddel;
using Seponering = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Seponering;
using SlvSvar = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.SlvSvar;
using UserEntity = FM.Core.Repositories.Impl.UserEntity;
using Utlevering = dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.Utlevering;
using FM.Common.ClientServerApi;
using FM.FhirDataExporter.ExportLogic.Cache;

namespace FM.DataExporter.ExportLogic
{
    /// <summary>
    /// Holds no state of its own. Everything it builds flows through parameters, and the only
    /// inputs it changes are res, includedReseptIds and, for a blank id, the EPJ resept's ReseptId.
    /// </summary>
    public static class ExportTreatment
    {
        /// <summary>
        /// Classifies one treatment as medicine, vaccine, nutrition (NIB) or medical supply (FIB),
        /// exports it, and adds it to res. Returns false when the reference check rejects it.
        /// Throws if the treatment has no prescriptions (First()) or an unknown type.
        /// </summary>
        public static bool ExportSingleTreatment(TreatmentEntity treatment, TwoIdList<ExportPatientMessage> patientMessages,
            FmDataContext db,
            ICodingSystems codingSystems,
            IRootDocumentConverter rootDocumentConverter,
            IM1V24ToV25DocumentConverter m1V24To25Converter,
            BehandlingerLocalType res, string logText)
        {

            // Every branch below either replaces this placeholder with AddTreatment's result or
            // throws.
            Tuple<bool, string> resWritten = new Tuple<bool, string>(false, string.Empty);
            PrescriptionEntity first = treatment.PrescriptionEntities.First();
            // Only the first prescription's flags are read here. The other prescriptions in the
            // treatment are never consulted for their own flags.
            bool isLib = first.IsLib;
            bool isNib = first.IsNib;
            bool isFib = first.IsFib;

            // The flags on the first prescription come first. Only when none is set is the type
            // worked out from the active M1 message of the head-of-history prescription.
            if (!isLib && !isNib && !isFib)
            {
                // Any missing link along this chain, such as no head-of-history prescription or no
                // active version, gives a null id. That leaves all three flags false and leads to
                // the ArgumentException below.
                var msg = treatment.PrescriptionEntities.FirstOrDefault(x => x.IsHeadOfHistoryChain)?.
                    PrescriptionVersionEntities?.Where(x => x.IsActive)?.FirstOrDefault()?.M1DocumentId;

                // LookupDocId is only called after ContainsDocId confirms the id, so a document id
                // absent from the list simply yields null.
                var patientMsg = msg.HasValue && patientMessages.ContainsDocId(msg.Value) ? patientMessages.LookupDocId(msg.Value) : null;
                // Only ERM1 and M1 messages hold a resept, so any other message type found under
                // the document id is ignored.
                patientMsg = patientMsg?.MessageType == "ERM1" || patientMsg?.MessageType == "M1" ? patientMsg : null;

                // An absent or empty raw message skips parsing entirely, so the flags stay false.
                if (!string.IsNullOrEmpty(patientMsg?.RawMessage))
                {
                    // GetMsgHead throws on malformed XML, and that exception propagates to the
                    // caller instead of being treated as an unknown type.
                    var resept = GetResept(GetMsgHead(patientMsg?.RawMessage, rootDocumentConverter), m1V24To25Converter);

                    // A vaccine resept is routed as a medicine (LIB) treatment here. The vaccine
                    // split happens in the LIB branch below.
                    isLib = resept?.IsLib == true || resept?.IsVaccine() == true;
                    // A null resept, meaning the message carried no resept document in either
                    // format, leaves these flags false and also skips the fallback below.
                    isNib = resept?.IsNib == true;
                    isFib = resept?.IsFib == true;

                    // Fallback for commercial goods: the product group code prefix picks NIB or
                    // FIB first. Without a group, medical consumables mark FIB, and any other
                    // commercial-goods document marks NIB.
                    if (!isLib && !isNib && !isFib && resept != null)
                    {
                        // Example: a ProdGruppe code starting with the configured Nib prefix sets
                        // NIB and skips the Fib test. A code matching neither prefix leaves both
                        // false, and because this branch was taken, the MedForbMatr and
                        // plain-document branches are not tried, so the treatment ends in the
                        // ArgumentException.
                        if (resept.ReseptDokHandelsvare?.ProdGruppe?.V != null)
                        {
                            // The coding systems helper is read inside a request scope, one scope
                            // per lookup.
                            using (RequestScope scope = new RequestScope())
                            {
                                isNib = resept.ReseptDokHandelsvare.ProdGruppe.V.StartsWith(CodingSystemsHelper.GetInstance().ProductGroup.Nib);
                            }
                            // Fib is tested only when the Nib prefix did not match, so a code that
                            // starts with both prefixes counts as NIB.
                            if (!isNib)
                            {
                                using (RequestScope scope = new RequestScope())
                                {
                                    isFib = resept.ReseptDokHandelsvare.ProdGruppe.V.StartsWith(CodingSystemsHelper.GetInstance().ProductGroup.Fib);
                                }
                            }
                        }
                        else if (resept.ReseptDokHandelsvare?.MedForbMatr != null)
                        {
                            isFib = true;
                        }
                        else if (resept.ReseptDokHandelsvare != null)
                        {
                            isNib = true;
                        }
                    }
                }
            }

            // The resept is parsed again here, even when it was already parsed above, to tell
            // vaccines apart from other medicines.
            if (isLib)
            {
                // Defaults to a plain medicine when the message cannot be found or holds no
                // empty-free text.
                bool isVaccine = false;

                // The same lookup as in the classification above is repeated because isLib can
                // come straight from the first prescription's flag without any message having been
                // read.
                var msg = treatment.PrescriptionEntities.FirstOrDefault(x => x.IsHeadOfHistoryChain)?.
                    PrescriptionVersionEntities?.Where(x => x.IsActive)?.FirstOrDefault()?.M1DocumentId;

                var patientMsg = msg.HasValue && patientMessages.ContainsDocId(msg.Value) ? patientMessages.LookupDocId(msg.Value) : null;
                // Only ERM1 and M1 messages are parsed, matching the filter used for
                // classification.
                patientMsg = patientMsg?.MessageType == "ERM1" || patientMsg?.MessageType == "M1" ? patientMsg : null;

                if (!string.IsNullOrEmpty(patientMsg?.RawMessage))
                {
                    // A missing resept or a resept that is not a vaccine leaves isVaccine false,
                    // so the treatment goes to ExportLIB.
                    isVaccine = GetResept(GetMsgHead(patientMsg?.RawMessage, rootDocumentConverter), m1V24To25Converter)?.IsVaccine() == true;
                }

                if (isVaccine)
                {
                    // Each builder's result goes through AddTreatment, which can still reject it
                    // on a broken reference.
                    resWritten = AddTreatment(ExportVaccine(treatment, patientMessages, db, codingSystems, rootDocumentConverter, m1V24To25Converter), res);
                }
                else
                {
                    resWritten = AddTreatment(ExportLIB(treatment, patientMessages, db, codingSystems, rootDocumentConverter, m1V24To25Converter), res);
                }
            }
            else if (isNib)
            {
                // NIB is checked before FIB, so a treatment whose first prescription has both
                // flags set is exported as NIB.
                resWritten = AddTreatment(ExportNIB(treatment, patientMessages, db, codingSystems, rootDocumentConverter, m1V24To25Converter), res);
            }
            else if (isFib)
            {
                resWritten = AddTreatment(ExportFIB(treatment, patientMessages, db, codingSystems, rootDocumentConverter, m1V24To25Converter), res);
            }
            else
            {
                // A treatment that matches no type stops the whole export with an exception rather
                // than being skipped.
                throw new ArgumentException($"Unknown treatment type. Id: {treatment.Id}");
            }

            // logText is a value parameter, so this concatenation is not seen by the caller. Only
            // the bool result leaves the method.
            logText += resWritten.Item2;
            // False means the treatment was built but left out of res.
            return resWritten.Item1;
        }

        /// <summary>
        /// Appends the exported treatment to the list matching its type, creating the list on first
        /// use. Nothing is added when the reference check fails, and the failure text is returned
        /// instead.
        /// </summary>
        private static Tuple<bool, string> AddTreatment(ITreatment treatment, BehandlingerLocalType res)
        {
            bool wroteSuccessful = false;

            string logMessage = string.Empty;

            // A failed check drops the treatment without touching res, and the check's message
            // becomes the returned log text.
            Tuple<bool, string> checkResults = CheckDataIntegrity(treatment);
            if (checkResults.Item1)
            {
                // The list is chosen by TreatmentType. Each case casts with as, which yields null
                // instead of throwing if the object is not of that case's type.
                switch (treatment.TreatmentType)
                {
                    case TreatmentType.Lib:
                        // Each list is created on first use, so a list stays null in the output
                        // when no treatment of that type was written.
                        if (res.Legemiddelbehandling == null)
                        {
                            res.Legemiddelbehandling = new List<BehandlingerLocalType.LegemiddelbehandlingLocalType>();
                        }
                        res.Legemiddelbehandling.Add(treatment as LegemiddelbehandlingLocalType);
                        break;
                    case TreatmentType.Nib:
                        if (res.NIBBehandling == null)
                        {
                            res.NIBBehandling = new List<BehandlingerLocalType.NIBBehandlingLocalType>();
                        }
                        res.NIBBehandling.Add(treatment as NIBBehandlingLocalType);
                        break;
                    case TreatmentType.FIb:
                        if (res.FIBBehandling == null)
                        {
                            res.FIBBehandling = new List<BehandlingerLocalType.FIBBehandlingLocalType>();
                        }
                        res.FIBBehandling.Add(treatment as FIBBehandlingLocalType);
                        break;
                    case TreatmentType.Vaksine:
                        if (res.VaksineBehandling == null)
                        {
                            res.VaksineBehandling = new List<BehandlingerLocalType.VaksineBehandlingLocalType>();
                        }
                        res.VaksineBehandling.Add(treatment as VaksineBehandlingLocalType);
                        break;

                    default:
                        // Any other TreatmentType throws even though the integrity check passed,
                        // which stops the caller's export of this treatment.
                        throw new ArgumentException($"Treatment type not supported: {treatment.TreatmentType}");
                }
                wroteSuccessful = true;
            }
            else
            {
                logMessage += checkResults.Item2;
            }


            return new Tuple<bool, string>(wroteSuccessful, logMessage);
        }

        /// <summary>
        /// Every prescription's ForskrivningsRefIdExtension must match some detail's
        /// RefIdExtension. The check stops at the first broken reference, so only that one is
        /// reported.
        /// </summary>
        private static Tuple<bool, string> CheckDataIntegrity(ITreatment treatment)
        {
            string message = "";
            // Stays false, with an empty message, when the treatment is null or lacks prescription
            // data or resept data. Such a treatment is rejected without any log text.
            bool result = false;

            // Går gjennom å kontrollerer og logger om det er noen referanseId som ikke finnes på dataene.Returnerer bool om det er OK eller ikke
            if (treatment != null && treatment.PrescriptionData != null && treatment.ReseptData != null && treatment.ReseptData.Count > 0)
            {
                bool treatmentHasError = false;
                // Example: prescriptions referring to details A and C, checked against details A
                // and B, pass A and fail on C. The message names only C's prescription, and any
                // later prescriptions are not checked.
                foreach (var pd in treatment.PrescriptionData)
                {
                    var refDetailsId = pd.ForskrivningsRefIdExtension;
                    if (!treatment.ReseptData.Any(x => x.RefIdExtension == refDetailsId))
                    {
                        treatmentHasError = true;
                        message = $"BROKEN REFERENCE -> TreatmentId: {treatment.TreatmentId}, PrescriptionId: {pd.PrescriptionIdExtension}, RefId: {refDetailsId}";
                        break;
                    }
                }
                result = !treatmentHasError;
            }
            return new Tuple<bool, string>(result, message);
        }

        #region Translate from V25 db to eResepXMLv1.1 (draft 21) content

        /// <summary>
        /// Builds the medicine treatment from the active versions, questions and local comments.
        /// Each M1 document gets exactly one details entry, shared across the whole treatment.
        /// </summary>
        private static LegemiddelbehandlingLocalType ExportLIB(TreatmentEntity treatment,
            TwoIdList<ExportPatientMessage> patientMessages,
            FmDataContext db,
            ICodingSystems codingSystems,
            IRootDocumentConverter rootDocumentConverter,
            IM1V24ToV25DocumentConverter m1V24To25Converter)
        {
            // InteraksjonHandtert is left null when no interaction handling is stored. A missing
            // handled timestamp is written as DateTime.MinValue, and a missing handler id as null.
            LegemiddelbehandlingLocalType res = new LegemiddelbehandlingLocalType
            {
                InteraksjonHandtert = treatment.InteractionTreatmentsHandledEntity == null ? null : new LegemiddelbehandlingLocalType.InteraksjonHandtertLocalType
                {
                    Aktiv = treatment.InteractionTreatmentsHandledEntity.IsActive,
                    Begrunnelse = treatment.InteractionTreatmentsHandledEntity.Comment,
                    BrukerId = treatment.InteractionTreatmentsHandledEntity.HandledBy?.ToString(),
                    Tidspunkt = treatment.InteractionTreatmentsHandledEntity.HandledTimestamp ?? DateTime.MinValue,
                },
                LibId = treatment.Id.ToString(),
                Prescription = new List<Prescription>(),
                PrescriptionDetails = new LegemiddelbehandlingLocalType.PrescriptionDetailsLocalType
                {
                    LegemiddelForskrivningsInfo = new List<LegemiddelForskrivningsInfo>()
                }
            };

            // A prescription is listed once for each of its active versions, in creation order. A
            // prescription with two active versions is therefore processed twice, and the
            // addedResepts set keeps its details from repeating.
            IEnumerable<PrescriptionEntity> prescriptionVersions = treatment.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p,v) => new{p,v})
                .Where(c => c.v.IsActive)
                .OrderBy(c => c.v.Created)
                .Select(c => c.p).ToList();

            // Sporsmal and LokalKommentar are always set, as empty lists when there is nothing to
            // export. SlvSvar and Utlevering, by contrast, can come back null.
            res.Sporsmal = new List<LegemiddelbehandlingLocalType.SporsmalLocalType>();
            if (treatment.PrescriptionQuestionEntities != null)
            {
                // Questions are exported oldest first. With the default ordering, a null Timestamp
                // sorts before any date and is then written as DateTime.MinValue.
                foreach (var question in treatment.PrescriptionQuestionEntities.OrderBy(x => x.Timestamp))
                {
                    var qType = CodingSystems.PrescriptionQuestionTypes.FromValue(question.Type);
                    // Questions whose type is not in the question-type code list are skipped
                    // silently.
                    if (CodingSystems.PrescriptionQuestionTypesKodeverk.All.Any(x => x.V == qType.V))
                    {
                        // The code written out is the full entry from the question-type code list
                        // matched on V, not the value that FromValue returned.
                        var qItem = new LegemiddelbehandlingLocalType.SporsmalLocalType
                        {
                            Kode = CV.FromCodedValue(CodingSystems.PrescriptionQuestionTypesKodeverk.All.First(x => x.V == qType.V)),
                            Merknad = question.Comment,
                            Mottaker = question.Institution,
                            Stiller = question.Pharmacy,
                            Tidspunkt = question.Timestamp ?? DateTime.MinValue,
                            Svar = new List<LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType>(),
                        };

                        // Answers keep the order of the entity collection and are not checked
                        // against a code list, unlike the questions.
                        foreach (var answer in question.PrescriptionAnswerEntities)
                        {
                            qItem.Svar.Add(new LegemiddelbehandlingLocalType.SporsmalLocalType.SvarLocalType
                            {
                                Kode = CV.FromCodedValue(CodingSystems.PrescriptionAnswerTypes.FromValue(answer.Type)),
                                Merknad = answer.Comment,
                                Tidspunkt = answer.Timestamp,
                            });
                        }

                        res.Sporsmal.Add(qItem);
                    }
                }
            }

            res.LokalKommentar = new List<LegemiddelbehandlingLocalType.LokalKommentarLocalType>();
            if (treatment.LibCommentEntities != null)
            {
                bool isActive = true;
                // Comments run newest first, so only the most recent comment is marked active.
                foreach (var comment in treatment.LibCommentEntities.OrderByDescending(comment => comment.Created))
                {
                    // Slettet is set only when DeletedBy is present. Its date falls back to
                    // DateTime.MinValue when no deletion time is stored.
                    res.LokalKommentar.Add(new LegemiddelbehandlingLocalType.LokalKommentarLocalType
                    {
                        Aktiv = isActive,
                        Kommentar = comment.Comment,
                        Dato = comment.Created,
                        BrukerId = comment.UserId.ToString(),
                        Slettet = comment.DeletedBy == null ? null : new LegemiddelbehandlingLocalType.LokalKommentarLocalType.SlettetLocalType()
                        {
                            BrukerId = comment.DeletedBy.Value.ToString(),
                            Dato = comment.DeletedTime ?? DateTime.MinValue,
                        }
                    });
                    isActive = false;
                }
            }

            // These are built once, from the messages of every prescription in the treatment.
            var treatmentPatientMessages = patientMessages.Where(pm => prescriptionVersions.Any(p => p.Id == pm.PrescriptionId)).ToList();
            // Messages are matched on PrescriptionId against prescriptions that have an active
            // version, so messages of prescriptions with no active version are left out of the SLV
            // and delivery lists.
            res.SlvSvar = GetSlvs(treatmentPatientMessages);
            res.Utlevering = GetDeliveries(treatmentPatientMessages);

            // Shared across all prescriptions of the treatment. Two prescriptions pointing at one
            // M1 document therefore yield a single details entry, owned by whichever is processed
            // first.
            HashSet<Guid> addedResepts = new HashSet<Guid>();

            foreach (PrescriptionEntity prescription in prescriptionVersions)
            {
                // Reset for each prescription, so the first version of every prescription has no
                // previous-version reference.
                string prevVersionId = null;
                Guid? currentM1DocId = null;
                MsgHead currentMsgHead = null;
                // Unlike the outer list, this loop walks every version of the prescription,
                // including inactive ones, oldest first.
                foreach (var version in prescription.PrescriptionVersionEntities.OrderBy(x => x.Created))
                {
                    // A new details entry is made only when the M1 document changes, and only the
                    // first time that document is seen in this treatment. Later versions keep
                    // pointing to the last document id set.
                    if (version.M1DocumentId != Guid.Empty && currentM1DocId != version.M1DocumentId)
                    {
                        // Example: versions v1 and v2 on document D1 and v3 on a new document D2
                        // give details for D1 and D2, and Prescription entries pointing at D1, D1
                        // and D2. If another prescription had already added D2, v3 would keep
                        // pointing at D1.
                        if (addedResepts.Add(version.M1DocumentId))
                        {
                            currentM1DocId = version.M1DocumentId;
                            (MsgHead msgHead, LegemiddelForskrivningsInfo info) = GetForskrivningsInfo(codingSystems, version, currentM1DocId.Value, patientMessages, rootDocumentConverter, m1V24To25Converter);
                            // The header is kept so that GetPrescription can add a Signed by entry
                            // for this version and the following ones in the same prescription.
                            currentMsgHead = msgHead;
                            res.PrescriptionDetails.LegemiddelForskrivningsInfo.Add(info);
                        }
                    }
                    // A version with no new document reuses the previous document id and message
                    // header. If it has none yet, its own M1DocumentId is used, even Guid.Empty.
                    res.Prescription.Add(GetPrescription(prevVersionId, currentM1DocId?.ToString() ?? version.M1DocumentId.ToString(), prescription, version, rootDocumentConverter, db, currentMsgHead));
                    // The start date is taken from the first version that sets it.
                    // TreatmentStartDate is used if present, otherwise the creation time.
                    if (res.DatoOppstart == DateTime.MinValue)
                    {
                        res.DatoOppstart = version.TreatmentStartDate ?? version.Created;
                    }
                    // Read as RefForrigePrescriptionVersion by the next version of this
                    // prescription.
                    prevVersionId = version.Id.ToString();
                }
            }

            // DatoOppstart stays DateTime.MinValue only when no version was walked at all.
            return res;
        }

        /// <summary>
        /// Same flow as ExportLIB, but with no interaction, question or comment data.
        /// </summary>
        private static VaksineBehandlingLocalType ExportVaccine(TreatmentEntity treatment,
            TwoIdList<ExportPatientMessage> patientMessages,
            FmDataContext db,
            ICodingSystems codingSystems,
            IRootDocumentConverter rootDocumentConverter,
            IM1V24ToV25DocumentConverter m1V24To25Converter)
        {
            // Only the identifiers and empty lists are set here. Everything else is filled by the
            // version loop below, in the same way as in ExportLIB.
            VaksineBehandlingLocalType res = new VaksineBehandlingLocalType
            {
                LibId = treatment.Id.ToString(),
                Prescription = new List<Prescription>(),
                PrescriptionDetails = new VaksineBehandlingLocalType.PrescriptionDetailsLocalType
                {
                    LegemiddelForskrivningsInfo = new List<LegemiddelForskrivningsInfo>()
                },
            };

            var prescriptionVersions = treatment.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(c => c.v.IsActive)
                .OrderBy(c => c.v.Created)
                .Select(c => c.p).ToList();

            // Messages are matched only against prescriptions that have an active version, as in
            // ExportLIB.
            var treatmentPatientMessages = patientMessages.Where(pm => prescriptionVersions.Any(p => p.Id == pm.PrescriptionId)).ToList();
            res.SlvSvar = GetSlvs(treatmentPatientMessages);
            res.Utlevering = GetDeliveries(treatmentPatientMessages);

            HashSet<Guid> addedResepts = new HashSet<Guid>();

            foreach (PrescriptionEntity prescription in prescriptionVersions)
            {
                string prevVersionId = null;
                Guid? currentM1DocId = null;
                MsgHead currentMsgHead = null;
                foreach (var version in prescription.PrescriptionVersionEntities.OrderBy(x => x.Created))
                {
                    // Details are made once per distinct M1 document across the treatment, each
                    // read from that document's ERM1 message through GetForskrivningsInfo.
                    if (version.M1DocumentId != Guid.Empty && currentM1DocId != version.M1DocumentId)
                    {
                        if (addedResepts.Add(version.M1DocumentId))
                        {
                            currentM1DocId = version.M1DocumentId;
                            (MsgHead msgHead, LegemiddelForskrivningsInfo info) = GetForskrivningsInfo(codingSystems, version, currentM1DocId.Value, patientMessages, rootDocumentConverter, m1V24To25Converter);
                            currentMsgHead = msgHead;
                            res.PrescriptionDetails.LegemiddelForskrivningsInfo.Add(info);
                        }
                    }

                    res.Prescription.Add(GetPrescription(prevVersionId, currentM1DocId?.ToString() ?? version.M1DocumentId.ToString(), prescription, version, rootDocumentConverter, db, currentMsgHead));
                    if (res.DatoOppstart == DateTime.MinValue)
                    {
                        res.DatoOppstart = version.TreatmentStartDate ?? version.Created;
                    }
                    prevVersionId = version.Id.ToString();
                }
            }

            return res;
        }

        /// <summary>
        /// Commercial-goods flow. It has no SLV replies, and it also collects the first stop found
        /// across versions.
        /// </summary>
        private static NIBBehandlingLocalType ExportNIB(TreatmentEntity treatment,
            TwoIdList<ExportPatientMessage> patientMessages, FmDataContext db, ICodingSystems codingSystems, IRootDocumentConverter rootDocumentConverter, IM1V24ToV25DocumentConverter m1V24To25Converter)
        {
            // The details list holds HandelsvareForskrivningsInfo entries built by
            // GetHandelsvareInfo instead of medicine details.
            NIBBehandlingLocalType res = new NIBBehandlingLocalType
            {
                LibId = treatment.Id.ToString(),
                Prescription = new List<Prescription>(),
                PrescriptionDetails = new NIBBehandlingLocalType.PrescriptionDetailsLocalType
                {
                    HandelsvareForskrivningsInfo = new List<HandelsvareForskrivningsInfo>(),
                },
            };

            var prescriptionVersions = treatment.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(c => c.v.IsActive)
                .OrderBy(c => c.v.Created)
                .Select(c => c.p).ToList();

            var treatmentPatientMessages = patientMessages.Where(pm => prescriptionVersions.Any(p => p.Id == pm.PrescriptionId)).ToList();
            // Deliveries are the only message-based list on this path.
            res.Utlevering = GetDeliveries(treatmentPatientMessages);

            HashSet<Guid> addedResepts = new HashSet<Guid>();

            foreach (PrescriptionEntity prescription in prescriptionVersions)
            {
                string prevVersionId = null;
                Guid? currentM1DocId = null;
                MsgHead currentMsgHead = null;
                foreach (var version in prescription.PrescriptionVersionEntities.OrderBy(x => x.Created))
                {
                    if (version.M1DocumentId != Guid.Empty && currentM1DocId != version.M1DocumentId)
                    {
                        // A document already added by another prescription in this treatment is
                        // not read again, and currentM1DocId keeps its previous value.
                        if (addedResepts.Add(version.M1DocumentId))
                        {
                            currentM1DocId = version.M1DocumentId;
                            (MsgHead msgHead, HandelsvareForskrivningsInfo info) = GetHandelsvareInfo(codingSystems, version, currentM1DocId, patientMessages, rootDocumentConverter, m1V24To25Converter);
                            currentMsgHead = msgHead;
                            res.PrescriptionDetails.HandelsvareForskrivningsInfo.Add(info);
                        }
                    }

                    res.Prescription.Add(GetPrescription(prevVersionId, currentM1DocId?.ToString() ?? version.M1DocumentId.ToString(), prescription, version, rootDocumentConverter, db, currentMsgHead));

                    // Example: if the second version of the first prescription has stop data and a
                    // version of a later prescription also has some, only the first one is kept,
                    // because versions are walked prescription by prescription, oldest first.
                    // GetPrescription also builds a separate per-version stop from the same
                    // fields.
                    res.Seponering = GetTreatmentStopValues(res.Seponering, version, prescription, db);

                    if (res.DatoOppstart == DateTime.MinValue)
                    {
                        res.DatoOppstart = version.TreatmentStartDate ?? version.Created;
                    }
                    prevVersionId = version.Id.ToString();
                }
            }

            return res;
        }

        /// <summary>
        /// Same as ExportNIB, filling the FIB type.
        /// </summary>
        private static FIBBehandlingLocalType ExportFIB(TreatmentEntity treatment,
            TwoIdList<ExportPatientMessage> patientMessages, FmDataContext db, ICodingSystems codingSystems, IRootDocumentConverter rootDocumentConverter, IM1V24ToV25DocumentConverter m1V24To25Converter)
        {
            // Mirrors ExportNIB step for step. Only the result and details container types differ.
            FIBBehandlingLocalType res = new FIBBehandlingLocalType
            {
                LibId = treatment.Id.ToString(),
                Prescription = new List<Prescription>(),
                PrescriptionDetails = new FIBBehandlingLocalType.PrescriptionDetailsLocalType
                {
                    HandelsvareForskrivningsInfo = new List<HandelsvareForskrivningsInfo>(),
                },
            };

            var prescriptionVersions = treatment.PrescriptionEntities
                .SelectMany(p => p.PrescriptionVersionEntities, (p, v) => new { p, v })
                .Where(c => c.v.IsActive)
                .OrderBy(c => c.v.Created)
                .Select(c => c.p).ToList();

            var treatmentPatientMessages = patientMessages.Where(pm => prescriptionVersions.Any(p => p.Id == pm.PrescriptionId)).ToList();
            res.Utlevering = GetDeliveries(treatmentPatientMessages);

            HashSet<Guid> addedResepts = new HashSet<Guid>();

            foreach (PrescriptionEntity prescription in prescriptionVersions)
            {
                string prevVersionId = null;
                Guid? currentM1DocId = null;
                MsgHead currentMsgHead = null;
                foreach (var version in prescription.PrescriptionVersionEntities.OrderBy(x => x.Created))
                {
                    if (version.M1DocumentId != Guid.Empty && currentM1DocId != version.M1DocumentId)
                    {
                        if (addedResepts.Add(version.M1DocumentId))
                        {
                            currentM1DocId = version.M1DocumentId;
                            (MsgHead msgHead, HandelsvareForskrivningsInfo info) = GetHandelsvareInfo(codingSystems, version, currentM1DocId, patientMessages, rootDocumentConverter, m1V24To25Converter);
                            currentMsgHead = msgHead;
                            res.PrescriptionDetails.HandelsvareForskrivningsInfo.Add(info);
                        }
                    }

                    res.Prescription.Add(GetPrescription(prevVersionId, currentM1DocId?.ToString() ?? version.M1DocumentId.ToString(), prescription, version, rootDocumentConverter, db, currentMsgHead));
                    // As in ExportNIB, the first version with stop data fixes the treatment's
                    // Seponering for the rest of the loop.
                    res.Seponering = GetTreatmentStopValues(res.Seponering, version, prescription, db);

                    if (res.DatoOppstart == DateTime.MinValue)
                    {
                        res.DatoOppstart = version.TreatmentStartDate ?? version.Created;
                    }
                    prevVersionId = version.Id.ToString();
                }
            }

            return res;
        }

        /// <summary>
        /// Builds a prescription and its details from an EPJ API resept that is not stored as a
        /// local version, such as an undone or rejected one. The details are null when this
        /// ReseptId was already included or there is no medicine document.
        /// </summary>
        public static Tuple<Prescription, LegemiddelForskrivningsInfo> ExportUndoneOrRejectedLIB(FM.Common.DataModel.EpjApi.Resept resept, string draftType, Prescription.FjernetLocalType fjernet,
            TwoIdList<ExportPatientMessage> patientMessages, IRootDocumentConverter rootDocumentConverter,
            IM1V24ToV25DocumentConverter m1V24To25Converter, ITryToParseAndValidateXmlFromBase64 tryToParseAndValidateXmlFromBase64,
            HashSet<string> includedReseptIds)
        {
            // The prescription takes its ids from the API resept: ForskrivningsId becomes
            // PrescriptionId, and ReseptId links it to its details entry. RfStatus is a fixed
            // text, LokalKjent is always true, and Kladd carries the draftType that was passed in.
            Prescription prescription = new Prescription
            {
                ReseptId = resept.ReseptId,
                PrescriptionId = resept.ForskrivningsId,
                ForskrivningsInfoId = resept.ReseptId,
                RefForrigePrescription = !string.IsNullOrWhiteSpace(resept.ForrigeForskrivningsId) ? resept.ForrigeForskrivningsId : null,
                RfStatus = "e-resept not in RF",
                Tidspunkt = resept.ForskrivningsDato ?? DateTime.MinValue,
                LokalKjent = true,
                Kladd = draftType,
                Brukere = new Prescription.BrukereLocalType
                {
                    Bruker = new List<Prescription.BrukereLocalType.BrukerLocalType>()
                    {
                        new Prescription.BrukereLocalType.BrukerLocalType
                        {
                            // With no prescriber record, Hpr is null and the name falls back to
                            // the free-text InstituertAv value.
                            Hpr = resept.Forskriver?.Hpr,
                            Navn = resept.Forskriver?.FullNavn ?? resept.InstituertAv,
                            TypeOppdatering = "Forskriver"
                        }
                    }
                },
                InstituertAv = string.IsNullOrWhiteSpace(resept.InstituertAv) ? null : new InstituertAv
                {
                    Freetekst = resept.InstituertAv,
                },
                Fjernet = fjernet,
            };

            // This runs after the object initializer, so ReseptId on the prescription keeps the
            // blank value, and only ForskrivningsInfoId gets the generated id. The generated id is
            // also written back into the input resept.
            if (string.IsNullOrWhiteSpace(resept.ReseptId))
            {
                resept.ReseptId = Guid.NewGuid().ToString();
                prescription.ForskrivningsInfoId = resept.ReseptId;
            }

            // Arsak is always the fixed Ukjent code. Only the stop time, reason text and name come
            // from the resept.
            if (resept.SeponeringsInfomasjon != null)
            {
                prescription.Seponering = new Seponering
                {
                    Tidspunkt = resept.SeponeringsInfomasjon.Seponeringstidspunkt,
                    Arsak = new CS { V = "Ukjent", DN = "Ukjent" },
                    Merknad = resept.SeponeringsInfomasjon.Seponeringsgrunn,
                    Navn = resept.SeponeringsInfomasjon.SeponertAv,
                };
            }

            // Stays null on a repeated ReseptId or when the resept has no medicine document.
            LegemiddelForskrivningsInfo forskrivningsInfo = null;

            // A duplicate ReseptId still yields the prescription, but with null details.
            if (includedReseptIds.Add(resept.ReseptId))
            {
                Resept m1resept = null;
                // The resept id is looked up as a message id, and only an ERM1 message under it is
                // used.
                ExportPatientMessage patientMsg = GetPatientMessageByMsgId(patientMessages, resept.ReseptId);

                // Without a readable message, m1resept stays null and every field copied from it
                // below becomes null.
                if (!string.IsNullOrEmpty(patientMsg?.RawMessage))
                {
                    m1resept = GetResept(GetMsgHead(patientMsg?.RawMessage, rootDocumentConverter), m1V24To25Converter);
                }

                if (resept.ReseptDokLegemiddel != null)
                {
                    // Forskrivningsdato falls back from ForskrivningsDato to InstitueringsDato and
                    // then to DateTime.MinValue. ForskrivningsType comes from the resept's
                    // RegistreringsType.
                    forskrivningsInfo = new LegemiddelForskrivningsInfo
                    {
                        Id = prescription.ForskrivningsInfoId,
                        Forskrivningsdato = resept.ForskrivningsDato ?? resept.InstitueringsDato ?? DateTime.MinValue,
                        ForskrivningsType = CS.FromCodedString(CodingSystems.PrescriptionType.FromValue(resept.RegistreringsType)),
                        Utloper = m1resept?.Utloper,
                        Vernepliktig = m1resept?.Vernepliktig,
                        SoktIndividRefusjon = m1resept?.SoktIndividRefusjon,
                        Frikort = m1resept?.Frikort,
                        Vergeinnsynsreservasjon = m1resept?.Vergeinnsynsreservasjon,
                        TilEgenPraksis = m1resept?.TilEgenPraksis,
                        RefNr = !string.IsNullOrWhiteSpace(m1resept?.RefNr) ? m1resept.RefNr : null,
                        Spesialitet = CV.FromCodedValue(m1resept?.Spesialitet),
                        EkspAnm = m1resept?.EkspAnm == null ? null : new EkspAnm
                        {
                            Adresse = m1resept.EkspAnm.Adresse == null ? null : new Address
                            {
                                City = m1resept.EkspAnm.Adresse.City,
                                Country = CS.FromCodedString(m1resept.EkspAnm.Adresse.Country),
                                County = CS.FromCodedString(m1resept.EkspAnm.Adresse.County),
                                PostalCode = m1resept.EkspAnm.Adresse.PostalCode,
                                Postbox = m1resept.EkspAnm.Adresse.Postbox,
                                StreetAdr = m1resept.EkspAnm.Adresse.StreetAdr,
                                Type = CS.FromCodedString(m1resept.EkspAnm.Adresse.Type),
                            },
                            Kontaktperson = m1resept.EkspAnm.Kontaktperson,
                            Merknad = m1resept.EkspAnm.Merknad,
                            MetodeEkspedering = CS.FromCodedString(m1resept.EkspAnm.MetodeEkspedering),
                            OrgNrUtleverer = m1resept.EkspAnm.OrgNrUtleverer,
                            Utleverer = m1resept.EkspAnm.Utleverer,
                            UtlevererNavn = m1resept.EkspAnm.UtlevererNavn,
                            Vilkar = m1resept.EkspAnm.Vilkar,
                        },
                        OppdatertFest = m1resept?.OppdatertFest,
                        TidligsteUtlevering = m1resept?.TidligsteUtlevering,
                        UtskrevetSykehus = m1resept?.UtskrevetSykehus,
                    };

                    // The document is re-parsed from its Base64 typed value.
                    M1.ReseptDokLegemiddel reseptDokLegemiddel = resept.ReseptDokLegemiddel != null ? tryToParseAndValidateXmlFromBase64.TryParseAndValidateXml<M1.ReseptDokLegemiddel>(resept.ReseptDokLegemiddel.TypedValue, true) : null;

                    // No preparation id is passed here, unlike GetForskrivningsInfo, which passes
                    // the version's PreparationId when it has one.
                    forskrivningsInfo.ReseptDokLegemiddel = ReseptDokLegemiddel.FromReseptDok(reseptDokLegemiddel, null);
                    if (resept.AkInformasjon != null)
                    {
                        // DatoDosekontroll is always DateTime.MinValue on this path. The other
                        // anticoagulant values are copied straight from the resept.
                        forskrivningsInfo.AkInformasjon = new LegemiddelForskrivningsInfo.AkInformasjonLocalType
                        {
                            Inr = resept.AkInformasjon.Inr,
                            DatoInrKontroll = resept.AkInformasjon.DatoInrKontroll,
                            InrMinimum = resept.AkInformasjon.InrMinimum,
                            InrMaximum = resept.AkInformasjon.InrMaximum,
                            DatoDosekontroll = DateTime.MinValue,
                            Kommentar = resept.AkInformasjon.Kommentar,
                            DatoNesteInrKontroll = resept.AkInformasjon.DatoNesteInrKontroll
                        };
                    }
                    // Blank text becomes null, while the cave override reason is copied as it is,
                    // or null when there is no cave warning.
                    forskrivningsInfo.BegrunnelseReservasjonGeneriskBytte = !string.IsNullOrWhiteSpace(resept.BegrunnelseReservasjonGeneriskBytte) ? resept.BegrunnelseReservasjonGeneriskBytte : null;
                    forskrivningsInfo.BegrunnelseCaveOverstyring = resept.CaveVarsel?.BegrunnelseTilOverstyring;
                }
            }

            // Item2 is null whenever no details were produced, and the caller gets the
            // prescription either way.
            return new Tuple<Prescription, LegemiddelForskrivningsInfo>(prescription, forskrivningsInfo);
        }

        /// <summary>
        /// The commercial-goods twin of ExportUndoneOrRejectedLIB.
        /// </summary>
        public static Tuple<Prescription, HandelsvareForskrivningsInfo> ExportUndoneOrRejectedNIBFIB(FM.Common.DataModel.EpjApi.Resept resept, string draftType, Prescription.FjernetLocalType fjernet,
            TwoIdList<ExportPatientMessage> patientMessages, IRootDocumentConverter rootDocumentConverter,
            IM1V24ToV25DocumentConverter m1V24To25Converter, ITryToParseAndValidateXmlFromBase64 tryToParseAndValidateXmlFromBase64,
            HashSet<string> includedReseptIds)
        {
            // Builds the same prescription as ExportUndoneOrRejectedLIB. Only the details type and
            // the fields copied into it differ.
            Prescription prescription = new Prescription
            {
                ReseptId = resept.ReseptId,
                PrescriptionId = resept.ForskrivningsId,
                RefForrigePrescription = !string.IsNullOrWhiteSpace(resept.ForrigeForskrivningsId) ? resept.ForrigeForskrivningsId : null,
                ForskrivningsInfoId = resept.ReseptId,
                RfStatus = "e-resept not in RF",
                Tidspunkt = resept.ForskrivningsDato ?? DateTime.MinValue,
                LokalKjent = true,
                Kladd = draftType,
                Brukere = new Prescription.BrukereLocalType
                {
                    Bruker = new List<Prescription.BrukereLocalType.BrukerLocalType>()
                    {
                        new Prescription.BrukereLocalType.BrukerLocalType
                        {
                            Hpr = resept.Forskriver?.Hpr,
                            Navn = resept.Forskriver?.FullNavn ?? resept.InstituertAv,
                            TypeOppdatering = "Forskriver"
                        }
                    }
                },
                InstituertAv = string.IsNullOrWhiteSpace(resept.InstituertAv) ? null : new InstituertAv
                {
                    Freetekst = resept.InstituertAv,
                },
                Fjernet = fjernet,
            };

            // Same id generation as in ExportUndoneOrRejectedLIB, done after the initializer so
            // that only ForskrivningsInfoId and the input resept receive the new id.
            if (string.IsNullOrWhiteSpace(resept.ReseptId))
            {
                resept.ReseptId = Guid.NewGuid().ToString();
                prescription.ForskrivningsInfoId = resept.ReseptId;
            }

            if (resept.SeponeringsInfomasjon != null)
            {
                prescription.Seponering = new Seponering
                {
                    Tidspunkt = resept.SeponeringsInfomasjon.Seponeringstidspunkt,
                    Arsak = new CS { V = "Ukjent", DN = "Ukjent" },
                    Merknad = resept.SeponeringsInfomasjon.Seponeringsgrunn,
                    Navn = resept.SeponeringsInfomasjon.SeponertAv,
                };
            }

            HandelsvareForskrivningsInfo forskrivningsInfo = null;

            // The set is shared with the caller, so the first call for a ReseptId creates details
            // and any later call for it returns null details.
            if (includedReseptIds.Add(resept.ReseptId))
            {
                Resept m1resept = null;
                ExportPatientMessage patientMsg = GetPatientMessageByMsgId(patientMessages, resept.ReseptId);

                if (!string.IsNullOrEmpty(patientMsg?.RawMessage))
                {
                    m1resept = GetResept(GetMsgHead(patientMsg?.RawMessage, rootDocumentConverter), m1V24To25Converter);
                }

                // Details need a commercial-goods document. A medicine document on the resept is
                // not looked at on this path.
                if (resept.ReseptDokHandelsvare != null)
                {
                    // Unlike the medicine twin, no anticoagulant, generic-substitution or cave
                    // data is copied here.
                    forskrivningsInfo = new HandelsvareForskrivningsInfo
                    {
                        EkspAnm = m1resept?.EkspAnm == null ? null : new EkspAnm
                        {
                            Adresse = m1resept.EkspAnm.Adresse == null ? null : new Address
                            {
                                City = m1resept.EkspAnm.Adresse.City,
                                Country = CS.FromCodedString(m1resept.EkspAnm.Adresse.Country),
                                County = CS.FromCodedString(m1resept.EkspAnm.Adresse.County),
                                PostalCode = m1resept.EkspAnm.Adresse.PostalCode,
                                Postbox = m1resept.EkspAnm.Adresse.Postbox,
                                StreetAdr = m1resept.EkspAnm.Adresse.StreetAdr,
                                Type = CS.FromCodedString(m1resept.EkspAnm.Adresse.Type),
                            },
                            Kontaktperson = m1resept.EkspAnm.Kontaktperson,
                            Merknad = m1resept.EkspAnm.Merknad,
                            MetodeEkspedering = CS.FromCodedString(m1resept.EkspAnm.MetodeEkspedering),
                            OrgNrUtleverer = m1resept.EkspAnm.OrgNrUtleverer,
                            Utleverer = m1resept.EkspAnm.Utleverer,
                            UtlevererNavn = m1resept.EkspAnm.UtlevererNavn,
                            Vilkar = m1resept.EkspAnm.Vilkar,
                        },
                        Forskrivningsdato = resept.ForskrivningsDato ?? resept.InstitueringsDato ?? DateTime.MinValue,
                        ForskrivningsType = CS.FromCodedString(CodingSystems.PrescriptionType.FromValue(resept.RegistreringsType)),
                        Frikort = m1resept?.Frikort,
                        Id = prescription.ForskrivningsInfoId,
                        OppdatertFest = m1resept?.OppdatertFest,
                        RefNr = !string.IsNullOrWhiteSpace(m1resept?.RefNr) ? m1resept.RefNr : null,
                        SoktIndividRefusjon = m1resept?.SoktIndividRefusjon,
                        Spesialitet = CV.FromCodedValue(m1resept?.Spesialitet),
                        TidligsteUtlevering = m1resept?.TidligsteUtlevering,
                        TilEgenPraksis = m1resept?.TilEgenPraksis,
                        Utloper = m1resept?.Utloper,
                        UtskrevetSykehus = m1resept?.UtskrevetSykehus,
                        Vergeinnsynsreservasjon = m1resept?.Vergeinnsynsreservasjon,
                        Vernepliktig = m1resept?.Vernepliktig,
                    };

                    // The Base64 typed value is parsed and validated, and then mapped into the
                    // export type.
                    M1.ReseptDokHandelsvare reseptDokHandelsvare = resept.ReseptDokHandelsvare != null ? tryToParseAndValidateXmlFromBase64.TryParseAndValidateXml<M1.ReseptDokHandelsvare>(resept.ReseptDokHandelsvare.TypedValue, true) : null;

                    forskrivningsInfo.ReseptDokHandelsvare = ReseptDokHandelsvare.FromReseptDok(reseptDokHandelsvare);
                }
            }

            return new Tuple<Prescription, HandelsvareForskrivningsInfo>(prescription, forskrivningsInfo);
        }






        /// <summary>
        /// Only the first version with stop data sets the treatment's Seponering. Once
        /// currentSeponerig is non-null it is returned unchanged, so later versions never overwrite
        /// it.
        /// </summary>
        private static Seponering GetTreatmentStopValues(Seponering currentSeponerig, PrescriptionVersionEntity version, PrescriptionEntity prescription, FmDataContext db)
        {
            if (currentSeponerig != null)
            {
                return currentSeponerig;
            }

            // Entry needs either a stop date or a stop action time.
            if (version.TreatmentStopDate != null || version.TreatmentStopActionTime != null)
            {
                // The name falls back to the last editor when no stopping user is stored, and
                // BrukerId below falls back the same way.
                var user = version.TreatmentStoppedByUserId != null ? version.UserEntityTreatmentStoppedBy : version.UserEntityLastEditedBy;
                // An unknown or missing stop reason code is exported as "Other", so Arsak is never
                // null here.
                var reason = CodingSystems.SeponeringReasonM25.FromValue(version.TreatmentStopReason) ?? CodingSystems.SeponeringReasonM25.Other;

                // Tidspunkt comes from GetTreatmentStopDate, which accepts a version that has only
                // TreatmentStopActionTime set.
                return new Seponering
                {
                    Tidspunkt = GetTreatmentStopDate(prescription, version),
                    Arsak = CS.FromCodedString(reason),
                    BrukerId = version.TreatmentStoppedByUserId == null ? version.LastEditedBy.ToString() : version.TreatmentStoppedByUserId.Value.ToString(),
                    Merknad = version.TreatmentStopComment,
                    Navn = user != null ? UserCache.GetUserFullName(user, db) : null
                };
            }
            // Null lets the next version in the caller's loop try again.
            return null;
        }

        // Funksjonen her lager en liste med utleveringer om det finnes data i det innsendte objektet. Forskriver og Content Consumer skal ha denne listen i leveransen
        private static List<Utlevering> GetDeliveries(List<ExportPatientMessage> pms)
        {
            if (pms != null)
            {
                // Example: a list whose only delivery-type messages are of the
                // MessageTypeSisteUtlevering type passes this test but yields no entries, so an
                // empty list is returned instead of null.
                if (pms.Any(pm => CodingSystems.MessageType.IsDelivery(pm.MessageType)))
                {
                    List<Utlevering> deliveries = new List<Utlevering>();
                    foreach (var delivery in pms.Where(pm => CodingSystems.MessageType.IsDelivery(pm.MessageType) && CodingSystems.MessageType.MessageTypeSisteUtlevering().V != pm.MessageType))
                    {
                        // One entry per delivery message, so several deliveries for one
                        // prescription all appear. A missing Created becomes DateTime.MinValue.
                        deliveries.Add(new Utlevering
                        {
                            PrescriptionId = delivery.PrescriptionId.ToString(),
                            MsgId = delivery.MessageId,
                            MottattTidspunkt = delivery.Created ?? DateTime.MinValue
                        });
                    }
                    return deliveries;
                }
            }
            // Null when the list is null or holds no delivery messages.
            return null;
        }
        
        // Funksjonen her lager en liste med SLV i det innsendte objektet. Forskriver og Content Consumer skal ha denne listen i leveransen
        private static List<SlvSvar> GetSlvs(List<ExportPatientMessage> pms)
        {
            if (pms != null)
            {
                // Only messages of type ERM15 count as SLV replies.
                if (pms.Any(x => x.MessageType == "ERM15"))
                {
                    List<SlvSvar> slvs = new List<SlvSvar>();

                    HashSet<Guid> alreadyExported = new HashSet<Guid>();

                    foreach (ExportPatientMessage slv in pms.Where(x => x.MessageType == "ERM15"))
                    {
                        // One reply per prescription: the first ERM15 in list order is kept, and
                        // later ones for that prescription are skipped. Example: three ERM15
                        // messages for P1 and one for P2 give two entries.
                        if (alreadyExported.Add(slv.PrescriptionId))
                        {
                            slvs.Add(new SlvSvar()
                            {
                                PrescriptionId = slv.PrescriptionId.ToString(),
                                MsgId = slv.MessageId,
                                MottattTidspunkt = slv.Created ?? DateTime.MinValue
                            });
                        }
                    }

                    return slvs;
                }
            }
            return null;
        }
        // Funksjonen her lager Prescription elementet med alle elementene som ble det innsendte objektet. Forskriver og Content Consumer skal ha denne listen i leveransen
        private static Prescription GetPrescription(string previousVersionId, string forskrivningsInfoId, PrescriptionEntity prescription, PrescriptionVersionEntity version, IRootDocumentConverter rootDocumentConverter, FmDataContext db, MsgHead currentMsgHead)
        {
            // The mapped state drives both RfSendStatus and the draft checks below.
            var currentState = VibItemStates.FromValue(version.CurrentState);
            // A blank ReseptStatus gives the fixed text, and an unknown one gives null through
            // ?.DN. LokalKjent is true when the version is in VIB or its type is neither imported
            // nor registration-only. RfSendStatus is set only for the four pending or failed send
            // states, and the M1 error text wins over the M5 one.
            var res = new Prescription
            {
                PrescriptionId = prescription.Id.ToString(),
                HeadOfHistory = prescription.IsHeadOfHistoryChain,
                Aktiv = version.IsActive,
                PrescriptionVersionId = version.Id.ToString(),
                RefForrigePrescription = prescription.LastVibItemId?.ToString(),
                RefForrigePrescriptionVersion = previousVersionId,
                RfStatus = !string.IsNullOrWhiteSpace(version.ReseptStatus) ? CodingSystems.ReseptStatus.FromValue(version.ReseptStatus)?.DN : "e-resept not in RF",
                ItemSource = version.ItemSource,
                ForskrivningsInfoId = forskrivningsInfoId,
                Tidspunkt = version.Created,
                ReseptId = prescription.ReseptRfId,
                LokalKjent = version.InVib || ((version.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription.V) && (version.PrescriptionType != CodingSystems.PrescriptionType.RegistrationOnly.V)),
                InVib = version.InVib,
                RFSendFeilmelding = version.M1RfTechnicalErrorMessage ?? version.M5RfTechnicalErrorMessage,
                RfSendStatus = currentState == VibItemStates.M1Failed || currentState == VibItemStates.M1Pending || currentState == VibItemStates.M5Failed || currentState == VibItemStates.M5Pending ? currentState.DN : null,
                Brukere = new Prescription.BrukereLocalType
                {
                    Bruker = new List<Prescription.BrukereLocalType.BrukerLocalType>()
                }
            };

            // A Kladd value is set only for drafts, draft recalls and versions proposed for stop.
            // The checks run in priority order: stop, then recall, then the draft-state kinds, and
            // "New prescription" is the fallback.
            if ((currentState == VibItemStates.Draft) || (version.IsDraftRecall ?? false) || (version.IsProposedToSeponate ?? false))
            {
                var kladd = "New prescription";
                if (version.IsProposedToSeponate ?? false)
                {
                    kladd = "Stop";
                }
                else if (version.IsDraftRecall ?? false)
                {
                    kladd = "Recall";
                }
                else if (version.CurrentDraftState != null)
                {
                    // CurrentDraftState is cast straight to DraftStates, so stored values must
                    // match that enum's numbering.
                    var ds = (DraftStates)version.CurrentDraftState;
                    // Import is tested first, then renewal, then linking. A draft state that
                    // matches none of them keeps New prescription.
                    if (VibItemStates.IsDraftImport(currentState, ds,CodingSystems.PrescriptionType.FromValue(version.PrescriptionType)))
                    {
                        kladd = "Import";
                    }
                    else if (VibItemDraftStates.IsRenewalDraft(ds))
                    {
                        kladd = "Renewal";
                    }
                    else if (VibItemDraftStates.IsLinkDraft(ds))
                    {
                        kladd = "Linking";
                    }
                }
                else
                {
                    // With no draft state recorded, a link to an earlier item is taken to mean a
                    // renewal. A null or Guid.Empty link keeps "New prescription".
                    if (prescription.LastVibItemId != null && prescription.LastVibItemId != Guid.Empty)
                    {
                        kladd = "Renewal";
                    }
                }
                // Versions that are not drafts, recalls or proposed stops leave Kladd unset.
                res.Kladd = kladd;
            }

            // InstituertAv is built when any one of the three sources is filled, so Freetekst may
            // be blank.
            if (!String.IsNullOrWhiteSpace(version.InstitutedByFreetext) || !String.IsNullOrWhiteSpace(version.InstitutedByHelseperson) || !String.IsNullOrWhiteSpace(version.InstitutedByOrganization))
            {
                res.InstituertAv = new InstituertAv { Freetekst = version.InstitutedByFreetext };

                if (!String.IsNullOrWhiteSpace(version.InstitutedByHelseperson))
                {
                    // The stored XML is parsed and converted through the root converter, and
                    // malformed text throws from XElement.Parse.
                    var helseperson = (M1.Helseperson)rootDocumentConverter.ConvertDocument(XElement.Parse(version.InstitutedByHelseperson));
                    // For Spesialitet, a code with a display name is copied as is, a code without
                    // one is looked up in the HPR speciality list, and no code gives null.
                    if (helseperson != null)
                        res.InstituertAv.Helseperson = new Helseperson
                        {
                            Etternavn = helseperson.Etternavn,
                            Fornavn = helseperson.Fornavn,
                            HprId = helseperson.HprId == null ? null : new Ident
                            {
                                Id = helseperson.HprId.Id,
                                TypeId = CV.FromCodedValue(helseperson.HprId?.TypeId),
                            },
                            Spesialitet = !string.IsNullOrWhiteSpace(helseperson.Spesialitet?.V)
                                ? (!string.IsNullOrWhiteSpace(helseperson.Spesialitet.DN)
                                    ? CV.FromCodedValue(helseperson.Spesialitet)
                                    : CV.FromCodedValue(CodingSystems.HprClassificationOfSpecialities
                                        .CvFromValue(helseperson.Spesialitet.V)))
                                : null,
                        };
                }

                if (!String.IsNullOrWhiteSpace(version.InstitutedByOrganization))
                {
                    var organisasjon = (M1.Organisasjon)rootDocumentConverter.ConvertDocument(XElement.Parse(version.InstitutedByOrganization));
                    // HerId is left null when the organisation has no HER ident.
                    if (organisasjon != null)
                        res.InstituertAv.Organisasjon = new Organisasjon
                        {
                            Dept = organisasjon.Dept,
                            HerId = organisasjon.HerId != null ? new Ident
                            {
                                Id = organisasjon.HerId.Id,
                                TypeId = CV.FromCodedValue(organisasjon.HerId?.TypeId)
                            } : null,
                            Inst = organisasjon.Inst,
                            InstitusjonsID = CV.FromCodedValue(organisasjon.InstitusjonsID)
                        };
                }
            }

            // Set whenever a recall date is stored. The stored recall reason is converted to a
            // code-list value before the Arsak lookup.
            if (version.RecalledRfDate != null)
                res.Tilbakekalling = new Prescription.TilbakekallingLocalType
                {
                    Merknad = version.RecalledRfComment,
                    Arsak = CV.FromCodedValue(CodingSystems.Arsak.FromValue(RecallReasonConverter.KodeverkValue(version.RecallReason))),
                    Tidspunkt = version.RecalledRfDate.Value,
                };

            // Deletion and discarding are mutually exclusive in the output. A discarded
            // prescription gets Fjernet below instead of Slettet, even though both read DeletedBy
            // and DeletedTime.
            if (prescription.IsDeleted == true && prescription.IsDiscarded != true)
            {
                // If DeletedForReason matches the deletion-reason code list, Merknad repeats its
                // display name. Otherwise the raw stored text goes to Merknad and Arsak is null.
                CodedValue reason = CodingSystems.VibItemDeletionReasonExtension.CvFromValue(prescription.DeletedForReason);
                res.Slettet = new Prescription.SlettetLocalType
                {
                    Tidspunkt = prescription.DeletedTime ?? DateTime.MinValue,
                    BrukerId = prescription.DeletedBy?.ToString(),
                    Arsak = reason == null ? null : new CV
                    {
                        V = reason.V,
                        DN = reason.DN,
                        S = reason.S,
                        OT = reason.OT,
                    },
                    Merknad = reason != null ? reason.DN : prescription.DeletedForReason,
                };
            }

            // A discarded prescription gets Fjernet whether or not IsDeleted is set, with its
            // comment taken from DiscardComment.
            if (prescription.IsDiscarded == true)
            {
                res.Fjernet = new Prescription.FjernetLocalType
                {
                    BrukerId = prescription.DeletedBy?.ToString(),
                    Merknad = prescription.DiscardComment,
                    Tidspunkt = prescription.DeletedTime ?? DateTime.MinValue
                };
            }

            // Users are added in a fixed order: Registered, Requested, Approved, Created,
            // LastEdited, Forskriver and Signed by. Each is added only when present, so one person
            // can appear under several roles.
            if (prescription.User != null) res.Brukere.Bruker.Add(new Prescription.BrukereLocalType.BrukerLocalType
            {
                BrukerId = prescription.User.Id.ToString(),
                Navn = UserCache.GetUserFullName(prescription.User, db),
                TypeOppdatering = "Registered by"
            });
            if (prescription.User1 != null) res.Brukere.Bruker.Add(new Prescription.BrukereLocalType.BrukerLocalType
            {
                BrukerId = prescription.User1.Id.ToString(),
                Navn = UserCache.GetUserFullName(prescription.User1, db),
                TypeOppdatering = "Requested by"
            });
            if (version.UserEntityApprovedBy != null) res.Brukere.Bruker.Add(new Prescription.BrukereLocalType.BrukerLocalType
            {
                BrukerId = version.UserEntityApprovedBy.Id.ToString(),
                Navn = UserCache.GetUserFullName(version.UserEntityApprovedBy, db),
                TypeOppdatering = "Approved by"
            });
            if (version.UserEntityCreatedBy != null) res.Brukere.Bruker.Add(new Prescription.BrukereLocalType.BrukerLocalType
            {
                BrukerId = version.UserEntityCreatedBy.Id.ToString(),
                Navn = UserCache.GetUserFullName(version.UserEntityCreatedBy, db),
                TypeOppdatering = "Created by"
            });
            if (version.UserEntityLastEditedBy != null) res.Brukere.Bruker.Add(new Prescription.BrukereLocalType.BrukerLocalType
            {
                BrukerId = version.UserEntityLastEditedBy.Id.ToString(),
                Navn = UserCache.GetUserFullName(version.UserEntityLastEditedBy, db),
                TypeOppdatering = "LastEdited by"
            });
            if (!string.IsNullOrWhiteSpace(prescription.PrescriberHpr)) res.Brukere.Bruker.Add(new Prescription.BrukereLocalType.BrukerLocalType
            {
                Hpr = prescription.PrescriberHpr,
                Navn = prescription.PrescriberName,
                TypeOppdatering = "Forskriver"
            });

            // The signer is read from the HPR ident of the sending healthcare professional in the
            // M1 message header. No "Signed by" entry is added when the message header is missing
            // or has no HPR ident.
            string hpr = currentMsgHead?.MsgInfo?.Sender?.Organisation?.HealthcareProfessional?.Idents?.FirstOrDefault(p => p.TypeId == CodingSystems.Identity.Hpr)?.Id;
            // The name comes from FullName(false) on the sending professional found in the same
            // header lookup.
            if (!String.IsNullOrWhiteSpace(hpr)) res.Brukere.Bruker.Add(new Prescription.BrukereLocalType.BrukerLocalType
            {
                Hpr = currentMsgHead?.MsgInfo?.Sender?.Organisation?.HealthcareProfessional?.Idents?.FirstOrDefault(p => p.TypeId == CodingSystems.Identity.Hpr)?.Id,
                Navn = currentMsgHead?.MsgInfo?.Sender?.Organisation?.HealthcareProfessional?.FullName(false),
                TypeOppdatering = "Signed by"
            });

            // This builds a stop element per version. Unlike GetTreatmentStopValues, it needs
            // TreatmentStopDate, and it leaves BrukerId null when no stopping user id is stored,
            // with no fallback to the last editor.
            if (version.TreatmentStopDate != null)
            {
                // The name falls back to the last editor when no stopping user is recorded, but
                // the BrukerId below does not fall back.
                var user = version.TreatmentStoppedByUserId != null ? version.UserEntityTreatmentStoppedBy : version.UserEntityLastEditedBy;
                var reason = CodingSystems.SeponeringReasonM25.FromValue(version.TreatmentStopReason) ?? CodingSystems.SeponeringReasonM25.Other;

                // This stop sits on the Prescription itself. The treatment-level stop for NIB and
                // FIB comes from GetTreatmentStopValues.
                res.Seponering = new Seponering
                {
                    Arsak = CS.FromCodedString(reason),
                    BrukerId = version.TreatmentStoppedByUserId != null ? version.TreatmentStoppedByUserId.Value.ToString() : null,
                    Merknad = version.TreatmentStopComment,
                    Tidspunkt = GetTreatmentStopDate(prescription, version),
                    Navn = user != null ? UserCache.GetUserFullName(user, db) : null
                };
            }

            return res;
        }

        /// <summary>
        /// Builds medicine details from a version and its ERM1 message. When the message is
        /// missing, the fields that come from the message stay null, and OppdatertFest is
        /// DateTime.MinValue.
        /// </summary>
        private static Tuple<MsgHead, LegemiddelForskrivningsInfo> GetForskrivningsInfo(ICodingSystems codingSystems, PrescriptionVersionEntity version, Guid currentM1DocId,
            TwoIdList<ExportPatientMessage> patientMessages, IRootDocumentConverter rootDocumentConverter, IM1V24ToV25DocumentConverter m1V24To25Converter)
        {
            LegemiddelForskrivningsInfo res = new LegemiddelForskrivningsInfo();
            MsgHead msgHead = null;
            Resept resept = null;

            // Only an ERM1 message is used here, while ExportSingleTreatment also accepts M1 when
            // classifying. A document stored as M1 therefore gives details without message fields.
            ExportPatientMessage patientMsg = GetPatientMessageByDocumentId(patientMessages, currentM1DocId);

            if (!string.IsNullOrEmpty(patientMsg?.RawMessage))
            {
                // The header is also returned to the caller, which uses it for the Signed by
                // entry.
                msgHead = GetMsgHead(patientMsg?.RawMessage, rootDocumentConverter);
                resept = GetResept(msgHead, m1V24To25Converter);
            }

            res.Id = currentM1DocId.ToString(); // Brukt for å koble behandling med resept, ERM12 og ERM15, in kladd ERM2.1_5.1/in content consumer ERM8
            res.Forskrivningsdato = msgHead?.MsgInfo?.GenDate;
            res.ForskrivningsType = CS.FromCodedString(CodingSystems.PrescriptionType.FromValue(version.PrescriptionType));
            res.Utloper = resept?.Utloper;
            res.Vernepliktig = resept?.Vernepliktig;
            res.SoktIndividRefusjon = resept?.SoktIndividRefusjon;
            res.Frikort = resept?.Frikort;
            res.Vergeinnsynsreservasjon = resept?.Vergeinnsynsreservasjon;
            res.TilEgenPraksis = resept?.TilEgenPraksis;
            res.RefNr = !string.IsNullOrWhiteSpace(resept?.RefNr) ? resept.RefNr : null;
            res.Spesialitet = CV.FromCodedValue(resept?.Spesialitet);
            res.RekvLegensNavn = resept?.RekvLegensNavn;
            res.EkspAnm = resept?.EkspAnm == null ? null : new EkspAnm
            {
                Adresse = resept.EkspAnm.Adresse == null ? null : new Address
                            {
                                City = resept.EkspAnm.Adresse.City,
                                Country = CS.FromCodedString(resept.EkspAnm.Adresse.Country),
                                County = CS.FromCodedString(resept.EkspAnm.Adresse.County),
                                PostalCode = resept.EkspAnm.Adresse.PostalCode,
                                Postbox = resept.EkspAnm.Adresse.Postbox,
                                StreetAdr = resept.EkspAnm.Adresse.StreetAdr,
                                Type = CS.FromCodedString(resept.EkspAnm.Adresse.Type),
                            },
                Kontaktperson = resept.EkspAnm.Kontaktperson,
                Merknad = resept.EkspAnm.Merknad,
                MetodeEkspedering = CS.FromCodedString(resept.EkspAnm.MetodeEkspedering),
                OrgNrUtleverer = resept.EkspAnm.OrgNrUtleverer,
                Utleverer = resept.EkspAnm.Utleverer,
                UtlevererNavn = resept.EkspAnm.UtlevererNavn,
                Vilkar = resept.EkspAnm.Vilkar,
            };
            res.OppdatertFest = resept?.OppdatertFest ?? DateTime.MinValue;
            res.TidligsteUtlevering = resept?.TidligsteUtlevering;
            res.UtskrevetSykehus = resept?.UtskrevetSykehus;

            // LastResept mirrors the version's lock flag.
            res.LastResept = version.IsLocked;

            CV diagnosis = null;
            // A diagnosis lookup needs both a code and a code system.
            if (!string.IsNullOrWhiteSpace(version.DiagnosisV) && !string.IsNullOrWhiteSpace(version.DiagnosisS))
            {
                using (RequestScope scope = new RequestScope())
                {
                    // The lookup needs both the code and its code system, and it runs inside its
                    // own request scope.
                    diagnosis = CV.FromCodedValue(codingSystems.FindDiagnosis(version.DiagnosisV, version.DiagnosisS));
                }
            }
            string indication = version.Indikasjon;
            // Example: a diagnosis with blank indication text gives Indikasjon with Diagnose set
            // and Indikasjon1 null. If neither is present, Indikasjon stays null.
            if(!string.IsNullOrWhiteSpace(indication) || diagnosis != null)
                res.Indikasjon = new Indikasjon { Diagnose = diagnosis, Indikasjon1 = !string.IsNullOrWhiteSpace(indication) ? indication : null };
            // The preparation id is passed on only when the version has one.
            res.ReseptDokLegemiddel = ReseptDokLegemiddel.FromReseptDok(resept?.ReseptDokLegemiddel, version?.PreparationId.HasValue == true ? version?.PreparationId.ToString() : null);

            // Anticoagulant values are copied one to one from the version's entity, and only when
            // that entity exists.
            if (version.PrescriptionAnticoagulantEntity != null)
            {
                res.AkInformasjon = new LegemiddelForskrivningsInfo.AkInformasjonLocalType
                {
                    Inr = version.PrescriptionAnticoagulantEntity.Inr,
                    DatoInrKontroll = version.PrescriptionAnticoagulantEntity.DateCurrentInrControl,
                    InrMinimum = version.PrescriptionAnticoagulantEntity.AnbInrNivaInitial,
                    InrMaximum = version.PrescriptionAnticoagulantEntity.AnbInrNivaFinal,
                    DatoDosekontroll = version.PrescriptionAnticoagulantEntity.ControlDate,
                    Kommentar = version.PrescriptionAnticoagulantEntity.Commentary,
                    DatoNesteInrKontroll = version.PrescriptionAnticoagulantEntity.DateNextInrControl,
                };
            }

            // Blank strings become null for these four text fields.
            res.ForholdsregelVedInntak = !string.IsNullOrWhiteSpace(version.ForholdsregelVedInntakV) ? version.ForholdsregelVedInntakV : null;
            res.BegrunnelseReservasjonGeneriskBytte = !string.IsNullOrWhiteSpace(version.BegrunnelseGeneriskBytte) ? version.BegrunnelseGeneriskBytte : null;
            res.BegrunnelseCaveOverstyring = !string.IsNullOrWhiteSpace(version.ReasonForIgnoringCaveWarning) ? version.ReasonForIgnoringCaveWarning : null;
            res.ReasonForChange = !string.IsNullOrWhiteSpace(version.ChangeReason) ? version.ChangeReason : null;
            res.ConfirmedIsNotFertile = version.ConfirmedIsNotFertile;
            res.PreparationId = version.PreparationId?.ToString();
            res.FreeetextMedicationId = version.FreetextMedicationId?.ToString();
            // The stored delivery-mode char is converted, and the converted value's string form is
            // written.
            res.DeliveryMode = FM.Common.DataModel.DeliveryModeConverter.FromChar(version.DeliveryMode).ToString();

            return new Tuple<MsgHead, LegemiddelForskrivningsInfo>(msgHead, res);
        }

        /// <summary>
        /// Unlike the medicine details, the date falls back to the version's creation time. The Id
        /// comes from version.M1DocumentId, which equals the passed document id at every call site
        /// shown.
        /// </summary>
        private static Tuple<MsgHead, HandelsvareForskrivningsInfo> GetHandelsvareInfo(ICodingSystems codingSystems, PrescriptionVersionEntity version, Guid? currentM1DocId,
            TwoIdList<ExportPatientMessage> patientMessages, IRootDocumentConverter rootDocumentConverter, IM1V24ToV25DocumentConverter m1V24To25Converter)
        {
            HandelsvareForskrivningsInfo res = new HandelsvareForskrivningsInfo();
            MsgHead msgHead = null;
            Resept resept = null;

            // Same ERM1-only lookup as for the medicine details.
            ExportPatientMessage patientMsg = GetPatientMessageByDocumentId(patientMessages, currentM1DocId);

            if (!string.IsNullOrEmpty(patientMsg?.RawMessage))
            {
                msgHead = GetMsgHead(patientMsg?.RawMessage, rootDocumentConverter);
                resept = GetResept(msgHead, m1V24To25Converter);
            }

            res.EkspAnm = resept?.EkspAnm == null ? null : new EkspAnm
            {
                Adresse = resept.EkspAnm.Adresse == null ? null : new Address
                {
                    City = resept.EkspAnm.Adresse.City,
                    Country = CS.FromCodedString(resept.EkspAnm.Adresse.Country),
                    County = CS.FromCodedString(resept.EkspAnm.Adresse.County),
                    PostalCode = resept.EkspAnm.Adresse.PostalCode,
                    Postbox = resept.EkspAnm.Adresse.Postbox,
                    StreetAdr = resept.EkspAnm.Adresse.StreetAdr,
                    Type = CS.FromCodedString(resept.EkspAnm.Adresse.Type),
                },
                Kontaktperson = resept.EkspAnm.Kontaktperson,
                Merknad = resept.EkspAnm.Merknad,
                MetodeEkspedering = CS.FromCodedString(resept.EkspAnm.MetodeEkspedering),
                OrgNrUtleverer = resept.EkspAnm.OrgNrUtleverer,
                Utleverer = resept.EkspAnm.Utleverer,
                UtlevererNavn = resept.EkspAnm.UtlevererNavn,
                Vilkar = resept.EkspAnm.Vilkar,
            };
            res.Forskrivningsdato = msgHead?.MsgInfo?.GenDate ?? version.Created;
            res.ForskrivningsType = CS.FromCodedString(CodingSystems.PrescriptionType.FromValue(version.PrescriptionType));
            res.Frikort = resept?.Frikort;
            res.Id = version.M1DocumentId.ToString();
            res.LastResept = version.IsLocked;
            // OppdatertFest becomes DateTime.MinValue when there is no message, as in the medicine
            // details.
            res.OppdatertFest = resept?.OppdatertFest ?? DateTime.MinValue;
            res.RefNr = !string.IsNullOrWhiteSpace(resept?.RefNr) ? resept.RefNr : null;
            // The commercial-goods document is mapped without a preparation id, and a null resept
            // passes null on.
            res.ReseptDokHandelsvare = ReseptDokHandelsvare.FromReseptDok(resept?.ReseptDokHandelsvare);
            res.SoktIndividRefusjon = resept?.SoktIndividRefusjon;
            res.Spesialitet = CV.FromCodedValue(resept?.Spesialitet);
            res.TidligsteUtlevering = resept?.TidligsteUtlevering;
            res.TilEgenPraksis = resept?.TilEgenPraksis;
            res.Utloper = resept?.Utloper;
            res.UtskrevetSykehus = resept?.UtskrevetSykehus;
            res.Vergeinnsynsreservasjon = resept?.Vergeinnsynsreservasjon;
            res.Vernepliktig = resept?.Vernepliktig;

            return new Tuple<MsgHead, HandelsvareForskrivningsInfo>(msgHead, res);
        }

        /// <summary>
        /// Only ERM1 messages are returned. Any other type under the id gives null.
        /// </summary>
        private static ExportPatientMessage GetPatientMessageByDocumentId(TwoIdList<ExportPatientMessage> patientMessages, Guid? currentM1DocId)
        {
            ExportPatientMessage patientMsg = null;

            // A null id, or an id not in the list, gives null without a lookup.
            if (currentM1DocId != null && patientMessages.ContainsDocId(currentM1DocId.Value))
            {
                ExportPatientMessage msg = patientMessages.LookupDocId(currentM1DocId.Value);
                if (msg.MessageType == "ERM1")
                {
                    patientMsg = msg;
                }
            }

            return patientMsg;
        }

        private static ExportPatientMessage GetPatientMessageByMsgId(TwoIdList<ExportPatientMessage> patientMessages, string reseptId)
        {
            ExportPatientMessage patientMsg = null;

            // The id passed in is a resept id looked up as a message id. As with the document
            // lookup, only an ERM1 message is returned.
            if (patientMessages.ContainsMsgId(reseptId))
            {
                ExportPatientMessage msg = patientMessages.LookupMsgId(reseptId);
                if (msg.MessageType == "ERM1")
                {
                    patientMsg = msg;
                }
            }

            return patientMsg;
        }

        /// <summary>
        /// Returns null for an empty message. Malformed XML throws from XElement.Parse.
        /// </summary>
        public static MsgHead GetMsgHead(string rawMessage, IRootDocumentConverter rootDocumentConverter)
        {
            MsgHead msgHead;
            if (!string.IsNullOrEmpty(rawMessage))
            {
                // The raw text is parsed into a MsgHead element, and its untyped XML is then run
                // through the root converter inside a request scope to get the converted header.
                var x = (MsgHead)XElement.Parse(rawMessage);
                using (RequestScope scope = new RequestScope())
                {
                    msgHead = (MsgHead)rootDocumentConverter.ConvertDocument(x?.Untyped);
                }
            }
            else
                return null;
            return msgHead;
        }

        /// <summary>
        /// Tries the current resept version first, and converts an older resept document when that
        /// is missing.
        /// </summary>
        private static Resept GetResept(MsgHead m1Message, IM1V24ToV25DocumentConverter m1V24To25Converter)
        {
            // A null message passes through both lookups and returns null.
            var resept = m1Message?.FindSingleDocument<Resept>();
            if (resept == null)
            {
                using (RequestScope scope = new RequestScope())
                {
                    // The deprecated resept document type is looked up and converted to the
                    // current type. A message with neither type gives null.
                    XElement msg = m1Message?.FindSingleDocument<FM.Common.DataModel.M1.DEPRECATED.V2010_05_01.Resept>()?.Untyped;
                    if (msg != null)
                    {
                        resept = (Resept)m1V24To25Converter.ConvertDocument(msg);
                    }
                }
            }
            return resept;
        }

        /// <summary>
        /// Works out the moment the treatment stopped from the prescription's deletion state and
        /// the version's stop fields. The three guard checks throw rather than return a default.
        /// </summary>
        private static DateTime GetTreatmentStopDate(PrescriptionEntity prescription, PrescriptionVersionEntity version)
        {
            if (prescription == null)
            {
                throw new ArgumentNullException("prescription");
            }

            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            // Callers only reach this method after checking TreatmentStopDate, except
            // GetTreatmentStopValues, which also enters when only TreatmentStopActionTime is set.
            // This check throws only when both are missing.
            if (version.TreatmentStopDate == null && version.TreatmentStopActionTime == null)
            {
                throw new ArgumentNullException("Cannot derive treatment stop date from version");
            }

            // A deleted prescription takes its deletion time as the stop time. This assumes
            // DeletedTime is set whenever IsDeleted is true; if it is null, .Value throws
            // InvalidOperationException.
            if (prescription.IsDeleted == true)
            {
                return prescription.DeletedTime.Value;
            }

            else if (version.TreatmentStopActionTime != null && (version.TreatmentStopDate == null || version.TreatmentStopDate == DateTime.MinValue || (version.TreatmentStopDate.Value.Date == version.TreatmentStopActionTime.Value.Date && version.TreatmentStartDate != null && (version.TreatmentStartDate.Value != version.TreatmentStopDate.Value.Date || version.TreamentStoppedActivelyByUser == true))))
            {
                // Reached when an action time exists and the stop date is missing or MinValue. It
                // is also reached when the stop date falls on the action day, a start date is set,
                // and either the start differs from the stop day or the user stopped actively.
                // Example: a start on day 1, with stop date and action time on day 10 at 14:30,
                // gives day 10 at 14:30. A start and stop both on day 10, not stopped actively,
                // falls through and gives day 11 at 00:00.
                return version.TreatmentStopActionTime.Value;
            }
            // When no earlier rule applies, the stored stop date is treated as the last day of
            // treatment, so the returned moment is the start of the following day. Example: a stop
            // date of 10 March gives 11 March 00:00.
            return version.TreatmentStopDate.Value.AddDays(1);
        }
        #endregion
    }
}
