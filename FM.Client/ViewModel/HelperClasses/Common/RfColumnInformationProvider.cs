/*
 * Works out the icon and tooltip shown in a prescription's RF grid column. GetColumnInformation
 * reads the configured M95Timeout to decide whether the RF data is stale, then validates its
 * required arguments. It takes the first eResept error code from the M1 and M5 RF errors, then
 * walks an ordered if/else chain: non-imported drafts come first, then the local-only, fax and
 * phone types, then the states, and the printout and RF availability checks come last.
 * TechnicalErrorToTooltip and GenerateTooltip turn stored errors into text, and the static code
 * lists decide which RF error codes reach the tooltip in each state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.Framework.I18N;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class RfColumnInformationProvider : IRfColumnInformationProvider
    {
        /// <summary>
        /// Only read for M95Timeout, once per GetColumnInformation call.
        /// </summary>
        private readonly IConfigurationService configuration;

        /// <summary>
        /// Localised texts come from the shared singleton, so the static helper methods need no
        /// instance.
        /// </summary>
        private static I18NProperties I18N
        {
            get { return I18NProperties.Instance; }
        }


        /// <summary>
        /// Codes for which GenerateTooltip shows the caller's generic error text instead of the
        /// code's own display name.
        /// </summary>
        private static readonly IList<String> GeneralErrorCodes = new List<String>
            {
                "2", "7", "17", "18", "25", "26", "38", "39", "40", "41", "42", "46", "49", "57", "58", "59", "66", "67",
                "69", "70", "72", "73", "74", "89", "999"
            };

        /// <summary>
        /// These codes describe errors that are to be shown in the grid when state is NotInRf...
        /// </summary>
        private static readonly IList<String> RecallErrorCodesToShowInNotInRfState = new List<String> {"1", "12", "61"};

        /// <summary>
        /// These codes describe errors that are to be shown in the grid when state is RecalledRf...
        /// </summary>
        private static readonly IList<String> RecallErrorCodesToShowInRecalledRfState = new List<String>
            {"13", "14", "16", "65"};
        /// <summary>
        /// Subset of the RecalledRf codes above, and both lists are checked together, so the
        /// RecallPending icon only ever appears together with the error tooltip.
        /// </summary>
        private static readonly IList<String> RecallErrorCodesThatShowARecallPendingIconInRecalledRfState = new List<String>
            {"13", "14"};
        /// <summary>
        /// These codes describe errors that are to be shown in the grid when state is InRf...
        /// </summary>
        private static readonly IList<String> RecallErrorCodesToShowInInRfState = new List<String> {"11", "15"};

        /// <summary>
        /// These codes describe errors that are to be shown in the grid when state is InRf...
        /// </summary>
        private static readonly IList<String> SendErrorCodesToShowInInRfState = new List<String> {"65"};

        public RfColumnInformationProvider(IConfigurationService configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// Builds a new RfColumnInformation on every call. It throws ArgumentNullException when
        /// prescriptionState, prescriptionType or errorInfo is null, while prescriptionStatusInRf
        /// may be null or blank.
        /// </summary>
        public RfColumnInformation GetColumnInformation(CodedString prescriptionState, CodedString prescriptionType,
                                                        CodedString prescriptionStatusInRf, ErrorInfo errorInfo,
                                                        bool isRfAvailable, bool wasSentInCurrentSession,
                                                        bool wasRecalledInCurrentSession, bool hasDeliveryRequest,
                                                        string recalledBy, string recallReason,
                                                        DateTime? reseptSentDate, TimeSpan? staleSpan, bool userCanQueryRf,
                                                        bool notUpdatedByRfQuery, bool notRecalledInRf = false, string pharmacy = null)
        {
            RfColumnIcon icon;
            String statusText = null;

            TimeSpan m95Timeout = configuration.M95Timeout;
            // The data counts as stale when the item was not updated by an RF query, or when
            // staleSpan exceeds a positive timeout. For example, a 60 second timeout and a 90
            // second span give stale, and a zero timeout turns the time test off. Only the InRf
            // branch uses the result.
            bool rfIsStale = notUpdatedByRfQuery || (staleSpan.HasValue && m95Timeout.TotalSeconds > 0 && staleSpan.Value > m95Timeout);

            #region Validate parameters

            if (prescriptionState == null) throw new ArgumentNullException("prescriptionState");
            if (prescriptionType == null) throw new ArgumentNullException("prescriptionType");
            if (errorInfo == null) throw new ArgumentNullException("errorInfo");

            #endregion

            #region Calculate status icon and status text

            // Only the first error with the eResept coding system OID counts. error holds the M1
            // code and errorRecall the M5 code, and each stays null when its RF error or AppRec is
            // missing.
            CodedValue error = null;
            CodedValue errorRecall = null;
            if (errorInfo.M1RfError != null && errorInfo.M1RfError.AppRec != null)
                error =
                    errorInfo.M1RfError.AppRec.Error.Where(cv => cv.S == CodingSystems.EReseptErrorCodes.Oid).
                        FirstOrDefault();

            if (errorInfo.M5RfError != null && errorInfo.M5RfError.AppRec != null)
                errorRecall =
                    errorInfo.M5RfError.AppRec.Error.Where(cv => cv.S == CodingSystems.EReseptErrorCodes.Oid).
                        FirstOrDefault();




            // Branch order matters here. Non-imported drafts are handled first, then the
            // RegistrationOnly, fax and phone types win over any state, so a fax prescription in
            // InRf state still gets a fax icon.
            if (prescriptionState == VibItemStates.Draft && prescriptionType != CodingSystems.PrescriptionType.ImportedPrescription)
            {
                // local type
                icon = (prescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription ||
                        prescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription ||
                        prescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription)
                           ? RfColumnIcon.ReadyToBeSentWithKOnTop
                           : prescriptionType == CodingSystems.PrescriptionType.FaxPrescription
                                 ? RfColumnIcon.FaxDraft
                                 : prescriptionType == CodingSystems.PrescriptionType.PhonePrescription
                                       ? RfColumnIcon.PhoneDraft
                                       : RfColumnIcon.K;

                // The tooltip groups types differently from the icon. A printout draft shows the
                // KOnTop icon with the ReadyToBePrinted text, and a phone draft falls through to
                // the K text.
                statusText = (prescriptionType == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription ||
                              prescriptionType == CodingSystems.PrescriptionType.ElectronicPrescription)
                                 ? I18N.S01To05GridColumnRfToolTipReadyToBeSentWithKOnTop
                                 : (prescriptionType == CodingSystems.PrescriptionType.FaxPrescription ||
                                    prescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription)
                                       ? I18N.S01To05GridColumnRfToolTipReadyToBePrinted
                                       : I18N.S01To05GridColumnRfToolTipK;
            }
            else if (prescriptionType == CodingSystems.PrescriptionType.RegistrationOnly)
            {
                icon = RfColumnIcon.LocalRegistration;
                statusText = I18N.S01To05GridColumnRfToolTipNotInRf;
            }
            else if (prescriptionType == CodingSystems.PrescriptionType.FaxPrescription)
            {
                // Any fax state other than M1Pending counts as printed.
                icon = prescriptionState == VibItemStates.M1Pending ? RfColumnIcon.Fax : RfColumnIcon.FaxPrinted;
                statusText = prescriptionState == VibItemStates.M1Pending
                                 ? I18N.S01To05GridColumnRfToolTipReadyToBePrinted
                                 : I18N.S01To05GridColumnRfToolTipPrinted;   
            }
            else if (prescriptionType == CodingSystems.PrescriptionType.PhonePrescription)
            {
                icon = RfColumnIcon.Phone;
                statusText = I18N.S01To05GridColumnRfToolTipNotInRf;
            }
            else if (prescriptionState == VibItemStates.InRf || (prescriptionState == VibItemStates.Draft && prescriptionType == CodingSystems.PrescriptionType.ImportedPrescription))
            {
                // A null or blank RF status is handled by the else part below, which relies on
                // session flags and the sent date instead.
                if (prescriptionStatusInRf != null && !String.IsNullOrWhiteSpace(prescriptionStatusInRf.V))
                {
                    // has status
                    if (prescriptionStatusInRf == CodingSystems.ReseptStatus.Ekspederbar)
                    {
                        icon = wasSentInCurrentSession ? RfColumnIcon.EkspederbarCurrentSession : RfColumnIcon.Ekspederbar;
                        statusText = wasSentInCurrentSession ? I18N.S01To05GridColumnRfToolTipSentInCurrentSession : I18N.S01To05GridColumnRfToolTipEkspederbar;
                    }
                    else if (prescriptionStatusInRf == CodingSystems.ReseptStatus.UnderEkspedering)
                    {
                        // Statuses without their own text leave statusText null, so the RF status
                        // display name fills it in below.
                        icon = RfColumnIcon.UnderEkspedering;
                    }
                    else if (prescriptionStatusInRf == CodingSystems.ReseptStatus.ReseptAvsluttet)
                    {
                        icon = RfColumnIcon.PrescriptionCompleted;
                    }
                    else if (prescriptionStatusInRf == CodingSystems.ReseptStatus.Tilbakekalt)
                    {
                        icon = RfColumnIcon.PrescriptionRecalled;
                        statusText = I18N.S01To05GridColumnRfToolTipPrescriptionRecalled;
                    }
                    else if (prescriptionStatusInRf == CodingSystems.ReseptStatus.Foreldet)
                    {
                        icon = RfColumnIcon.PrescriptionExpired;
                    }
                    else if (prescriptionStatusInRf == CodingSystems.ReseptStatus.AvslattSoknadFraSlv)
                    {
                        icon = RfColumnIcon.PrescriptionRejectedBySlv;
                    }
                    else
                    {
                        icon = RfColumnIcon.RfUnknown; // don't know how to present
                    }

                    if (statusText == null)
                    {
                        // The fallback to the RF status display name also covers unrecognised
                        // statuses shown as RfUnknown.
                        statusText = prescriptionStatusInRf.DN;
                    }
                }
                else
                {
                    // no status
                    if (wasSentInCurrentSession)
                    {
                        icon = RfColumnIcon.EkspederbarCurrentSession;
                        // only show errors that are sendt by the inRfQuery for M1-status
                        if (error != null && SendErrorCodesToShowInInRfState.Contains(error.V))
                        {
                            // error is only non-null when M1RfError.AppRec exists, so this
                            // dereference always has an AppRec.
                            statusText = GenerateTooltip(errorInfo.M1RfError.AppRec,
                                                         I18N.S01To05ErrorSendingMessages("Resept"));
                        }
                        else
                        {
                            statusText = I18N.S01To05GridColumnRfToolTipSentInCurrentSession;
                        }
                    }
                    else
                    {
                        icon = RfColumnIcon.RfUnknown;
                        // The sent date is put into the text when it is known.
                        if(reseptSentDate != null)
                        statusText =
                            I18N.S01To05GridColumnRfToolTipRfUnknownWithDate(I18N.ShortDate(reseptSentDate.Value));
                        else
                            statusText =
                                I18N.S01To05GridColumnRfToolTipRfUnknown;
                    }
                }

                // show errors that will be shown for both states that has VibItemStateInRf_M1Pending_M5Pending and VibItemStateInRf_InRf
                if (wasRecalledInCurrentSession && errorRecall != null && RecallErrorCodesToShowInInRfState.Contains(errorRecall.V))
                {
                    // A recall error overrides whatever text was chosen above, but only for
                    // recalls made in this session and for codes in
                    // RecallErrorCodesToShowInInRfState. errorRecall being set guarantees
                    // M5RfError.AppRec exists.
                    statusText = GenerateTooltip(errorInfo.M5RfError.AppRec,
                                                 I18N.S01To05ErrorSendingMessages("Tilbakekalling av resept"));
                }

                // Staleness replaces the icon with RfUnknown but keeps the status text computed
                // above.
                icon = rfIsStale ? RfColumnIcon.RfUnknown : icon;
            }
            else if (prescriptionState == VibItemStates.RecalledRf)
            {
                icon = RfColumnIcon.PrescriptionRecalled;

                // A listed recall error wins over notRecalledInRf. Codes 13 and 14 also switch the
                // icon to PrescriptionRecallPending.
                if (errorRecall != null && RecallErrorCodesToShowInRecalledRfState.Contains(errorRecall.V))
                {
                    statusText =
                        GenerateTooltip(errorInfo.M5RfError.AppRec,
                                        I18N.S01To05ErrorSendingMessages("Tilbakekalling av resept"));
                    if (RecallErrorCodesThatShowARecallPendingIconInRecalledRfState.Contains(errorRecall.V))
                    {
                        icon = RfColumnIcon.PrescriptionRecallPending;
                    }
                }
                else if (notRecalledInRf)
                {
                    icon = RfColumnIcon.UnderEkspederingWillBeRecalled;
                    // The pharmacy name is added to the text only when it is not blank.
                    statusText = string.IsNullOrWhiteSpace(pharmacy) ? I18N.S01To05GridcolumnRfTooltipUnderDispatch : I18N.S01To05GridcolumnRfTooltipUnderDispatchPharmacy(pharmacy);
                }
                else
                {
                    statusText = I18N.S01To05GridColumnRfToolTipHasBeenRecalled;

                    // Builds optional extra lines. With recalledBy empty and recallReason "X", the
                    // formatted "\nX" trims to "X", giving the recalled text plus "\nX". When both
                    // are empty the string trims to empty and nothing is appended.
                    string recalledByText = !String.IsNullOrWhiteSpace(recalledBy) ? I18N.S01To05GridColumnRfToolTipRecalledBy(recalledBy) : String.Empty;
                    string recalledByAndReason = String.Format("{0}\n{1}", recalledByText, recallReason).Trim();

                    statusText += !String.IsNullOrWhiteSpace(recalledByAndReason) ? String.Format("\n{0}", recalledByAndReason) : String.Empty;
                }
            }
            else if (prescriptionState == VibItemStates.M1Pending)
            {
                // Without RF available, the item shows the ReadyToBeSent icon with the printing
                // text.
                if (isRfAvailable)
                {
                    // A technical error takes precedence over an RF error, which takes precedence
                    // over the delivery request check.
                    if (errorInfo.M1TechnicalError != null)
                    {
                        icon = RfColumnIcon.ReadyToBeSentAfterError;
                        statusText = TechnicalErrorToTooltip(errorInfo.M1TechnicalError);
                    }
                    else if (errorInfo.M1RfError != null && errorInfo.M1RfError.AppRec != null)
                    {
                        icon = RfColumnIcon.ReadyToBeSentAfterError;
                        statusText = GenerateTooltip(errorInfo.M1RfError.AppRec,
                                                     I18N.S01To05ErrorSendingMessages("Resept"));
                    }
                    else
                    {
                        icon = hasDeliveryRequest ? RfColumnIcon.ReadyToBeSentWithDeliveryRequest : RfColumnIcon.ReadyToBeSent;
                        // Fax types never reach this point because the fax branch above catches
                        // them, so in practice only printouts get the print text here.
                        statusText =
                            (prescriptionType == CodingSystems.PrescriptionType.FaxPrescription ||
                             prescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription)
                                ? I18N.S01To05GridColumnRfToolTipReadyToBePrinted
                                : I18N.S01To05GridColumnRfToolTipReadyToBeSent;
                    }
                }
                else
                {
                    icon = RfColumnIcon.ReadyToBeSent;
                    statusText = I18N.S01To05GridColumnRfToolTipReadyToBePrinted;
                }
            }
            else if (prescriptionState == VibItemStates.M1Failed)
            {
                icon = RfColumnIcon.ReadyToBeSentAfterError;
                // Falls back to a generic technical error text when no technical error was stored.
                statusText = errorInfo.M1TechnicalError != null ? TechnicalErrorToTooltip(errorInfo.M1TechnicalError) : I18N.S01To05GridColumnRfToolTipTechnicalError;
            }
            else if (prescriptionState == VibItemStates.M5Pending)
            {
                // Same precedence as M1Pending: technical error first, then RF error, then plain
                // ready to recall.
                if (errorInfo.M5TechnicalError != null)
                {
                    icon = RfColumnIcon.ReadyToBeRecalledAfterError;
                    statusText = TechnicalErrorToTooltip(errorInfo.M5TechnicalError);
                }
                else if (errorInfo.M5RfError != null && errorInfo.M5RfError.AppRec != null)
                {
                    icon = RfColumnIcon.ReadyToBeRecalledAfterError;
                    statusText = GenerateTooltip(errorInfo.M5RfError.AppRec,
                                                 I18N.S01To05ErrorSendingMessages("Tilbakekalling av resept"));
                }
                else
                {
                    icon = RfColumnIcon.ReadyToBeRecalled;
                    statusText = I18N.S01To05GridColumnRfToolTipReadyToBeRecalled;
                }
            }
            else if (prescriptionState == VibItemStates.M5Failed)
            {
                icon = RfColumnIcon.ReadyToBeRecalledAfterError;
                statusText = errorInfo.M5TechnicalError != null ? TechnicalErrorToTooltip(errorInfo.M5TechnicalError) : I18N.S01To05GridColumnRfToolTipTechnicalError;
            }
            else if (prescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription)
            {
                // Reached only for printouts whose state matched none of the state branches above.
                icon = RfColumnIcon.Printed;
                statusText = I18N.S01To05GridColumnRfToolTipPrinted;
            }
            else if (isRfAvailable)
            {
                icon = RfColumnIcon.NotInRf;

                // Show disallowed recall of electronic prescription
                if (wasRecalledInCurrentSession && errorRecall != null && RecallErrorCodesToShowInNotInRfState.Contains(errorRecall.V))
                    statusText =
                        GenerateTooltip(errorInfo.M5RfError.AppRec, I18N.S01To05ErrorSendingMessages("Tilbakekalling av resept"));
                else
                    statusText = I18N.S01To05GridColumnRfToolTipNotInRf;
            }
            else // Unknown
            {
                // Reached when RF is unavailable and no earlier branch matched. The sent date is
                // shown when it is known.
                icon = RfColumnIcon.Unknown;
                if (reseptSentDate != null)
                    statusText = I18N.S01To05GridColumnRfToolTipUnknownWithDate(I18N.ShortDate(reseptSentDate.Value));
                else
                    statusText = I18N.S01To05GridColumnRfToolTipUnknown;
            }
            return new RfColumnInformation(icon, statusText);

            #endregion
        }

        /// <summary>
        /// Maps a technical error to localised text. Each known code has a detailed variant that is
        /// used when Message is not blank, and any other code falls to the generic unknown error
        /// text.
        /// </summary>
        private static string TechnicalErrorToTooltip(TechnicalError technicalError)
        {
            string result;
            if (technicalError.TechnicalErrorCode != null)
            {
                TechnicalErrorCode errorCode = technicalError.TechnicalErrorCode.Value;

                switch (errorCode)
                {
                    case TechnicalErrorCode.CertificateError:
                        result = !string.IsNullOrWhiteSpace(technicalError.Message)
                                     ? I18N.S01To05CommunicationCertificateErrorDetail(technicalError.Message)
                                     : I18N.S01To05CommunicationCertificateError;
                        break;
                    case TechnicalErrorCode.CommunicationError:
                        result = !string.IsNullOrWhiteSpace(technicalError.Message)
                                     ? I18N.S01To05CommunicationMessageFaultDetail(technicalError.Message)
                                     : I18N.S01To05CommunicationMessageFault;
                        break;
                    case TechnicalErrorCode.ServiceNotReachable:
                        result = !string.IsNullOrWhiteSpace(technicalError.Message)
                                     ? I18N.S01To05ServiceNotReachableDetail(technicalError.Message)
                                     : I18N.S01To05ServiceNotReachable;
                        break;
                    case TechnicalErrorCode.ServiceTimeout:
                        result = !string.IsNullOrWhiteSpace(technicalError.Message)
                                     ? I18N.S01To05ServiceTimeoutDetail(technicalError.Message)
                                     : I18N.S01To05ServiceTimeout;
                        break;
                    case TechnicalErrorCode.SecurityFault:
                        result = !string.IsNullOrWhiteSpace(technicalError.Message)
                                     ? I18N.S01To05SecurityFaultDetail(technicalError.Message)
                                     : I18N.S01To05SecurityFault;
                        break;
                    default:
                        result = !string.IsNullOrWhiteSpace(technicalError.Message)
                                     ? I18N.S01To05CommunicationUnknownErrorDetail(technicalError.Message)
                                     : I18N.S01To05CommunicationUnknownError;
                        break;
                }
            }
            else
            {
                // Without a code, Message is preferred and Exception is the fallback. If both are
                // blank, the plain unknown error text is used.
                String message = !string.IsNullOrWhiteSpace(technicalError.Message)
                                     ? technicalError.Message
                                     : technicalError.Exception;

                result = !string.IsNullOrWhiteSpace(message)
                             ? I18N.S01To05CommunicationUnknownErrorDetail(message)
                             : I18N.S01To05CommunicationUnknownError;
            }

            return result;
        }

        /// <summary>
        /// Builds tooltip text from an application receipt. An eResept code in GeneralErrorCodes
        /// gives generalError, and any other eResept code gives its display name. The display name
        /// of the first entry in the other listed coding system is then appended on a new line. For
        /// example, code 2 plus such an entry yields generalError, a newline and that entry's text;
        /// with neither entry the result is empty.
        /// </summary>
        private static string GenerateTooltip(AppRec ack, String generalError)
        {
            string result = string.Empty;

            // Only the first entry per coding system is used.
            CV epjSystemsupplierLookup =
                ack.Error.Where(cv => cv.S == "2.16.578.1.12.4.1.1.8221").FirstOrDefault();

            CV eReseptErrorLookup =
                ack.Error.Where(cv => cv.S == CodingSystems.EReseptErrorCodes.Oid).FirstOrDefault();
            if (eReseptErrorLookup != null)
            {

                result = GeneralErrorCodes.Contains(eReseptErrorLookup.V) ? generalError : eReseptErrorLookup.DN;
            }

            // If epjSystemsupplierLookup is not null add detail to message
            if (epjSystemsupplierLookup != null)
            {
                // The newline only separates two parts, so a supplier detail on its own has no
                // leading line break.
                result += string.IsNullOrEmpty(result) ? "" : "\n";
                result += epjSystemsupplierLookup.DN;
            }
            return result;
        }
    }
}
