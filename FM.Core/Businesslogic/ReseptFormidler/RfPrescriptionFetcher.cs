/*
 * Runs the Rf side of a patient's prescription lookup. SendM95 sends a signed M95 through the
 * resept list fetcher, logs the query time and the M96 reservation flag on the patient, clears the
 * pending RfLookup action and passes the M95 RefNr values and M96 ReseptIds to the repository.
 * GetPrescriptionsForPatient reads an M95 response held in the message log for the patient and
 * session, converts its M96 to VibItems, compares them with the patient's stored items, updates
 * stopped items, wraps both lists, validates reference numbers and persists the external
 * prescriptions. QueryWithoutFnr fetches and converts a list without comparing it to stored items
 * or persisting anything. SendM95 and QueryWithoutFnr both end by setting the locked-by-patient
 * pending action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M95.V2021_02_01;
using FM.Common.DataModel.M96.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.Businesslogic.Resept;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;
using CV = FM.Common.DataModel.AppRec.V2004_11_20.CV;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IRfPrescriptionFetcher
    {
        RfResponse GetPrescriptionsForPatient(Guid patientId, Guid sessionRequestId, bool includedM251, bool includedM252, IList<string> referenceNumbers);

        Guid SendM95(MsgHead signedM95Message, Guid patientId);

        RfResponse QueryWithoutFnr(MsgHead signedM95Message, PatientLimitedInfo patient, Guid sessionId);
    }

    public class RfPrescriptionFetcher : IRfPrescriptionFetcher
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IWrapVibItemsIntoVibItemInfo vibWrapper;
        private readonly IClock clock;
        private readonly IReseptStopChecker reseptStopChecker;
        private readonly IRfFmVibComparer fmVibComparer;
        private readonly IReseptListFetcher reseptListFetcher;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IRfReseptRefNumbersValidator rfRefNrValidator;
        private readonly IPatientRepository patientRepository;
        private readonly IUserInformation userInformation;
        private readonly IPersistExternalPrescriptions persistExternalPrescriptions;
        private readonly IMessageLogRepository messageLog;

        public RfPrescriptionFetcher(
            IVibItemRepository vibItemRepository, 
            IReseptStopChecker reseptStopChecker, 
            IRfFmVibComparer fmVibComparer,
            IReseptListFetcher reseptListFetcher, 
            IVibItemBuilder vibItemBuilder, 
            IRfReseptRefNumbersValidator rfRefNrValidator, 
            IWrapVibItemsIntoVibItemInfo vibWrapper,
            IClock clock,
            IPatientRepository patientRepository,
            IUserInformation userInformation,
            IPersistExternalPrescriptions persistExternalPrescriptions,
            IMessageLogRepository messageLog)
        {
            this.vibItemRepository = vibItemRepository;
            this.vibWrapper = vibWrapper;
            this.clock = clock;
            this.rfRefNrValidator = rfRefNrValidator;
            this.reseptStopChecker = reseptStopChecker;
            this.fmVibComparer = fmVibComparer;
            this.reseptListFetcher = reseptListFetcher;
            this.vibItemBuilder = vibItemBuilder;
            this.patientRepository = patientRepository;
            this.userInformation = userInformation;
            this.persistExternalPrescriptions = persistExternalPrescriptions;
            this.messageLog = messageLog;
        }

        /// <summary>
        /// Returns the M95's own Id parsed as a Guid, whatever the response; an Id that is not a
        /// Guid makes Guid.Parse throw before anything is sent.
        /// </summary>
        public Guid SendM95(MsgHead signedM95Message, Guid patientId)
        {
            Guid result = Guid.Parse(signedM95Message.Id);

            MsgHeadOrAppRec response = this.reseptListFetcher.FetchReseptList(signedM95Message, patientId);
            // The logged query time is taken after the fetch has returned.
            DateTime timeOfMessageFromFm = this.clock.Now;
            bool patientHasReservations = false;

            {
                if (response != null)
                {
                    // The patient is updated only when the response is a MsgHead or an AppRec with
                    // no errors; an AppRec with errors, or a null response, goes straight to the
                    // error handling below.
                    if (response.AppRec == null || ((response.AppRec != null) && response.AppRec.Error.Count <= 0))
                    {
                        // m96 is null when the MsgHead carries no M96; the update of missing
                        // items below is then skipped.
                        M96 m96 = response.MsgHead?.FindSingleDocumentOrNone<M96>();
                        this.patientRepository.LogM95Time(patientId, timeOfMessageFromFm, true, true, m96?.Pasientreservasjon);
                        // A missing M96 or a null Pasientreservasjon counts as no reservation.
                        patientHasReservations = m96?.Pasientreservasjon == true;
                        this.patientRepository.SetPatientPendingAction(patientId, PatientPendingActions.RfLookup, false);

                        if (m96 != null)
                        {
                            this.vibItemRepository.SetToNotInRfByKnownRefNrAndMissingRfId(
                                patientId,
                                signedM95Message.FindSingleDocument<M95>().RefNr,
                                m96.Listeelement.Select(listElement => listElement.ReseptId));
                        }
                    }
                }
            }

            // The locked-access flag here depends on the reservation value from the M96 and on
            // the blocked-user error code.
            this.ProcessErrorMessages(response, patientId, patientHasReservations);

            return result;
        }

        /// <summary>
        /// Returns null when nothing is held in the message log for this patient and session;
        /// otherwise the RfResponse is built from the held response, not from a new query.
        /// </summary>
        public RfResponse GetPrescriptionsForPatient(Guid patientId, Guid sessionRequestId, bool includedM251, bool includedM252, IList<string> referenceNumbers)
        {
            M95ResponseOnHoldItem m95ResponseOnHold = this.messageLog.GetM96(patientId, sessionRequestId);
            if (m95ResponseOnHold == null)
            {
                return null;
            }

            MsgHeadOrAppRec response = m95ResponseOnHold.Response;
            List<MsgHead> resept = new List<MsgHead>();
            var patient = this.patientRepository.GetPatientLimitedInfoById(m95ResponseOnHold.PatientId);
            RfResponse m95Response = new RfResponse();
            // Query time and reservations come from the held item, and a missing reservation value
            // is logged as false.
            this.patientRepository.LogM95Time(patient.Id, m95ResponseOnHold.TimeOfMessage, includedM251, includedM252, m95ResponseOnHold.PatientReservations.GetValueOrDefault(false));
            this.patientRepository.SetPatientPendingAction(patient.Id, PatientPendingActions.RfLookup, false);
            m95Response.M95QueryTime = m95ResponseOnHold.TimeOfMessage;
            m95Response.PatientReservations = m95ResponseOnHold.PatientReservations;
            m95Response.HasLockedPrescription = m95ResponseOnHold.HasLockedPrescriptions;

            if (response != null)
            {
                // An AppRec response adds only its error codes and no items; a MsgHead is
                // collected for conversion below.
                if (response.AppRec != null)
                {
                    foreach (CV e in response.AppRec.Error)
                    {
                        m95Response.AddError(e);
                    }
                }
                else
                {
                    resept.Add(response.MsgHead);
                }
            }

            List<VibItem> vibItemsFromRf = new List<VibItem>();
            if (resept.Any())
            {
                // Konverter M96 til VibItem
                foreach (MsgHead msgHeadFromRf in resept)
                {
                    vibItemsFromRf.AddRange(this.ConvertToVibItems(msgHeadFromRf, patient.Id));
                }
            }

            // RfIds are captured before other items are appended to vibItemsFromRf further down,
            // so the repository call below only sees ids that Rf returned.
            var rfIdsInRf = vibItemsFromRf.Select(x => x.RfId).ToList();
            List<VibItem> vibItemsFromFm = this.vibItemRepository
                .LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patient.Id)
                .Select(x => x)
                .ToList();

            // Stopped items still held as in Rf join the FM list with InVib set to false unless
            // the first load already returned them; for example, loaded ids {A, B} and
            // stopped-in-Rf ids {B, C} give {A, B, C}, with only C changed.
            foreach (VibItem vibItemNotIRfAnymore in this.vibItemRepository.LoadStoppedInRfVibItems(patient.Id)
                .Where(x => vibItemsFromFm.All(y => y.Id != x.Id)))
            {
                vibItemNotIRfAnymore.InVib = false;
                vibItemsFromFm.Add(vibItemNotIRfAnymore);
            }

            // The comparer's result is copied into a new list so it can be extended below.
            var updatedVibsFm = this.ProcessResponses(vibItemsFromRf, vibItemsFromFm, patient.Id);

            var allVibItems = new List<VibItem>();
            allVibItems.AddRange(updatedVibsFm);
            allVibItems.AddRange(vibItemsFromRf);
            // The stop checker sees both the updated FM items and the Rf items, so a stopped item
            // whose RfId appears in either list keeps its state.
            this.reseptStopChecker.UpdateStateOnStoppedButNotRecalledVibItemsWithRefNr(patient.Id, allVibItems, m95ResponseOnHold.ReferenceNumbers);

            // Without consent the current user's HprId is passed as the authoriser for items not
            // in Rf; with consent null is passed.
            string authorisedByHprIdForReseptsNotInRf = !m95ResponseOnHold.Consent ? this.userInformation.HprId : null;
            updatedVibsFm.AddRange(
                vibItemRepository.GetActiveNotInRfVibsOrThatNeedToCleanInRfState(
                    patient.Id,
                    rfIdsInRf,
                    vibItemsFromFm,
                    updatedVibsFm,
                    authorisedByHprIdForReseptsNotInRf)
                );

            m95Response.VibItemsFromFm = this.vibWrapper.WrapVibWithCaveAndSlvCheck(updatedVibsFm, patient.Id).ToList();

            // FM items returned by neither the comparer nor the repository and with InVib false,
            // which can include the stopped items added above, are shown with the Rf list instead.
            var remainingEkspedert = vibItemsFromFm
                .Where(vibItem => updatedVibsFm.All(x => x.Id != vibItem.Id) && !vibItem.InVib)
                .ToList();

            vibItemsFromRf.AddRange(remainingEkspedert);
            m95Response.VibItemsFromRf = this.vibWrapper.WrapVibWithCaveAndSlvCheck(vibItemsFromRf, patient.Id).ToList();

            this.rfRefNrValidator.Validate(m95Response, referenceNumbers, patient);
            m95Response.ReferenceNumbers = m95ResponseOnHold.ReferenceNumbers;

            // Only Rf-list items with a ReseptStatus value whose RfId is among the wrapped items'
            // PrescriptionIds are handed to the persister, together with the whole wrapped list.
            List<VibItem> trekkFraRfDisse = vibItemsFromRf
                .Where(x => x.ReseptStatus.V != null && m95Response.VibItemsFromRf.Select(y => y.PrescriptionId).Contains(x.RfId))
                .ToList();

            this.persistExternalPrescriptions.PersistExternalPrescriptions(
                this.patientRepository.GetPatientLimitedInfoById(patientId),
                trekkFraRfDisse,
                m95Response.VibItemsFromRf,
                ItemSource.Rf);

            if (m95Response?.VibItemsFromFm != null)
            {
                // Kept are items not deleted, plus deleted ones that are discarded, have InVib
                // true, or are Ekspederbar or UnderEkspedering; for example, a deleted, not
                // discarded item with InVib false and any other status is dropped.
                m95Response.VibItemsFromFm = m95Response.VibItemsFromFm
                    .Where(x => !x.IsDeleted || x.IsDiscarded || x.InVib || x.RfReseptStatus == ReseptStatus.Ekspederbar || x.RfReseptStatus == ReseptStatus.UnderEkspedering)
                    .ToList();
            }

            return m95Response;
        }

        /// <summary>
        /// Queries Rf only when the signed M95 carries at least one RefNr; with none, the response
        /// holds just an empty reference number list, no query time is set and the pending action
        /// is not touched.
        /// </summary>
        public RfResponse QueryWithoutFnr(MsgHead signedM95Message, PatientLimitedInfo patient, Guid sessionId)
        {
            var response = new RfResponse();
            var refNrs = signedM95Message.FindSingleDocument<M95>().RefNr;
            bool? patientHasReservations = false;

            if (refNrs.Count > 0)
            {
                var res = this.reseptListFetcher.FetchReseptList(signedM95Message, patient.Id);
                response.M95QueryTime = this.clock.Now;

                if (res != null)
                {
                    if (res.AppRec != null)
                    {
                        foreach (CV e in res.AppRec.Error)
                        {
                            response.AddError(e);
                        }
                    }
                    else
                    {
                        // Built without the patient-info-only option, so the embedded M1 messages
                        // are parsed as well.
                        M96Processor m96Processor = new M96Processor(res.MsgHead);
                        // Pasientreservasjon goes both to the response and to the local flag,
                        // which stays null when the M96 lacks it and then counts as no
                        // reservation.
                        patientHasReservations = response.PatientReservations = m96Processor?.M96Message?.Pasientreservasjon;
                        response.HasLockedPrescription = m96Processor?.M96Message?.LastResept;
                        // Items are converted using the MsgHead's GenDate and wrapped, but not
                        // compared with stored items or persisted.
                        response.VibItemsFromRf = this.vibWrapper.WrapVibWithCaveAndSlvCheck(this.ConvertToVibItems(m96Processor, res.MsgHead.MsgInfo.GenDate, patient.Id), patient.Id).ToList();
                    }
                }

                // Runs even when res is null; then no blocked-user error is found and the flag
                // comes from reservations alone, which are false.
                this.ProcessErrorMessages(res, patient.Id, patientHasReservations == true);

                rfRefNrValidator.ValidateFnrAndDnr(response, refNrs, patient);
            }

            // The request's RefNr values are returned whether or not a query was made.
            response.ReferenceNumbers = refNrs
                .ToList();

            return response;
        }

        private List<VibItem> ProcessResponses(List<VibItem> vibItemsFromRf, List<VibItem> vibItemsFromFm, Guid patientId)
        {
            var updatedVibs = this.fmVibComparer.CompareAndUpdate(vibItemsFromRf, vibItemsFromFm, patientId, true);

            return new List<VibItem>(updatedVibs);
        }

        private IEnumerable<VibItem> ConvertToVibItems(MsgHead msgHeadFromRf, Guid patientId)
        {
            M96Processor processor = new M96Processor(msgHeadFromRf);
            return this.ConvertToVibItems(processor, msgHeadFromRf.MsgInfo.GenDate, patientId);
        }

        /// <summary>
        /// Both conversion paths end here, handing the processor to the builder with source Rf and
        /// the same fixed arguments.
        /// </summary>
        private IEnumerable<VibItem> ConvertToVibItems(M96Processor processor, DateTime genDate, Guid patientId)
        {
            return this.vibItemBuilder.ConvertAndCreateVibItemForExternalResept(
                patientId, 
                processor, 
                genDate, 
                false, 
                null,
                ItemSource.Rf,
                null,
                false);
        }

        /// <summary>
        /// The locked-by-patient action is always written, so a lookup with no blocked-user error
        /// and no reservations clears an earlier lock; a null response or AppRec counts as no
        /// error.
        /// </summary>
        private void ProcessErrorMessages(MsgHeadOrAppRec response, Guid patientId, bool patientHasReservations)
        {
            bool isHidden = response?.AppRec?.Error?
                    .Any(x => x.V == RfConstants.PatientHasBlockedUser) == true;

            this.patientRepository.SetPatientPendingAction(patientId, PatientPendingActions.RfAccessIsLockedByPatient, isHidden || patientHasReservations);
        }
    }
}
