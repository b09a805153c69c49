/*
 * Turns a prescription's state, type, RF status and error information into the icon and tooltip
 * for a grid's RF column. GetColumnInformation checks its input, takes the first e-prescription
 * error code from the M1 and M5 receipts, then walks an ordered chain of state and type checks in
 * which the first match decides the icon. Tooltips come from localized I18NProperties strings, or
 * from TechnicalErrorToTooltip and GenerateTooltip when a technical failure or a receipt error is
 * present. The static code lists decide which receipt codes replace the usual tooltip, and which
 * collapse to a general message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using FM.Common.Framework.I18N;
using CodingSystems = FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class RfStatusInformationProvider : IRfStatusInformationProvider
    {
        /// <summary>
        /// Code system of the free-text entries in a receipt; GenerateTooltip appends their display
        /// names after the code-derived text.
        /// </summary>
        private const string ErrorTextCodeSystemOid = "2.16.578.1.12.4.1.1.8221";

        /// <summary>
        /// Put into S01To05ErrorSendingMessages for errors taken from the M1 receipt.
        /// </summary>
        private const string SendMessageName = "Resept";

        /// <summary>
        /// Put into the same message for errors taken from the M5 receipt.
        /// </summary>
        private const string RecallMessageName = "Tilbakekalling av resept";

        /// <summary>
        /// Codes for which GenerateTooltip shows the caller's general message instead of the code's
        /// own display name; any other code shows its display name.
        /// </summary>
        private static readonly IList<string> GeneralErrorCodes = new List<string> { "2", "7", "17", "18", "25", "26", "38", "39", "40", "41", "42", "46", "49", "57", "58", "59", "66", "67", "69", "70", "72", "73", "74", "89", "999" };

        /// <summary>
        /// Recall codes that replace the not-in-RF tooltip, and only when the prescription was
        /// recalled in the current session.
        /// </summary>
        private static readonly IList<string> RecallErrorCodesToShowInNotInRfState = new List<string> { "1", "12", "61" };

        /// <summary>
        /// Recall codes that replace the tooltip of a recalled prescription; they are checked
        /// before NotRecalledInRf and the closed or expired statuses, and the recall does not have
        /// to be from this session.
        /// </summary>
        private static readonly IList<string> RecallErrorCodesToShowInRecalledRfState = new List<string> { "13", "14", "16", "65" };

        /// <summary>
        /// Codes that also switch the icon to RecallPending; they are only tested after the
        /// previous list matched, so a code here has an effect only if it is in that list too.
        /// </summary>
        private static readonly IList<string> RecallErrorCodesThatShowARecallPendingIconInRecalledRfState = new List<string> { "13", "14" };

        /// <summary>
        /// Recall codes that override the in-RF tooltip when the recall was made in the current
        /// session.
        /// </summary>
        private static readonly IList<string> RecallErrorCodesToShowInInRfState = new List<string> { "11", "15" };

        /// <summary>
        /// Send codes that replace the sent-in-current-session tooltip in the in-RF branch.
        /// </summary>
        private static readonly IList<string> SendErrorCodesToShowInInRfState = new List<string> { "65" };

        /// <summary>
        /// Source of OpenSamstemmingTimeout, used for the staleness check.
        /// </summary>
        private readonly IConfigurationService configuration;

        public RfStatusInformationProvider(IConfigurationService configuration)
        {
            this.configuration = configuration;
        }

        private static I18NProperties I18N => I18NProperties.Instance;

        /// <summary>
        /// Throws ArgumentNullException when the prescription, its state, its type or its error
        /// info is null. The branches below are ordered: the first match wins, so moving a check
        /// changes which prescriptions reach the later ones.
        /// </summary>
        public RfStatusInformation GetColumnInformation(PrescriptionInformation prescription)
        {
            if (prescription == null)
            {
                throw new ArgumentNullException("Prescription");
            }

            RfStatusIcon icon;
            string tooltip = null;

            var staleTimeout = configuration.OpenSamstemmingTimeout;
            // Stale only when a span is known, the timeout is positive and the span exceeds it. A
            // zero or negative timeout turns staleness off: with a 10-minute span, a 5-minute
            // timeout gives stale, but a timeout of 0 never does.
            var isStale = prescription.StaleSpan.HasValue && staleTimeout.TotalSeconds > 0 && prescription.StaleSpan.Value > staleTimeout;

            if (prescription.PrescriptionState == null)
            {
                throw new ArgumentNullException("PrescriptionState");
            }

            if (prescription.PrescriptionType == null)
            {
                throw new ArgumentNullException("PrescriptionType");
            }

            if (prescription.ErrorInfo == null)
            {
                throw new ArgumentNullException("ErrorInfo");
            }

            CodedValue sendError = null;
            CodedValue recallError = null;

            // Only the first entry from the e-prescription error code system is kept; a missing
            // receipt leaves the error null, and free-text entries are read later by
            // GenerateTooltip.
            if (prescription.ErrorInfo.M1RfError?.AppRec != null)
            {
                sendError = (CodedValue)prescription.ErrorInfo.M1RfError.AppRec.Error.FirstOrDefault(cv => cv.S == CodingSystems.EReseptErrorCodes.Oid);
            }

            if (prescription.ErrorInfo.M5RfError?.AppRec != null)
            {
                recallError = (CodedValue)prescription.ErrorInfo.M5RfError.AppRec.Error.FirstOrDefault(cv => cv.S == CodingSystems.EReseptErrorCodes.Oid);
            }

            var type = prescription.PrescriptionType;
            var state = prescription.PrescriptionState;

            // Plain drafts are settled here and return early; drafts flagged
            // IsDraftImportByLinking, IsDraftImport, IsProposedToSeponate or IsDraftRecall fall
            // through to the checks below.
            if (state == VibItemStates.Draft
                && !prescription.IsDraftImportByLinking
                && !prescription.IsDraftImport
                && !prescription.IsProposedToSeponate
                && !prescription.IsDraftRecall)
            {
                // Electronic and printout types share the ready-to-send draft icon, fax and phone
                // get their own icons, and any other type gets the generic draft icon.
                if (type == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription
                    || type == CodingSystems.PrescriptionType.ElectronicPrescription
                    || type == CodingSystems.PrescriptionType.PrintoutPrescription)
                {
                    icon = RfStatusIcon.DraftReadyToBeSent;
                }
                else if (type == CodingSystems.PrescriptionType.FaxPrescription)
                {
                    icon = RfStatusIcon.FaxDraft;
                }
                else if (prescription.PrescriptionType == CodingSystems.PrescriptionType.PhonePrescription)
                {
                    icon = RfStatusIcon.PhoneDraft;
                }
                else
                {
                    icon = RfStatusIcon.Draft;
                }

                // The tooltip grouping differs from the icon grouping: PrintoutPrescription goes
                // with fax as ready to be printed, and phone falls into the default.
                if (type == CodingSystems.PrescriptionType.ElectronicOrPrintoutPrescription
                    || type == CodingSystems.PrescriptionType.ElectronicPrescription)
                {
                    tooltip = I18N.S01To05GridColumnRfToolTipReadyToBeSentWithKOnTop;
                }
                else if (type == CodingSystems.PrescriptionType.FaxPrescription
                         || type == CodingSystems.PrescriptionType.PrintoutPrescription)
                {
                    tooltip = I18N.S01To05GridColumnRfToolTipReadyToBePrinted;
                }
                else
                {
                    tooltip = I18N.S01To05GridColumnRfToolTipK;
                }

                return new RfStatusInformation(icon, tooltip);
            }

            // Either a registration-only item, or an imported, M25-sourced PLL registration that
            // is NotInRf or is a draft with no RF status value; both cases also require InVib.
            var isRegistrationNotInRf =
                (type == CodingSystems.PrescriptionType.RegistrationOnly
                 || (type == CodingSystems.PrescriptionType.ImportedPrescription
                     && CodingSystems.ItemSource.FromM25(prescription.ItemSource)
                     && (state == VibItemStates.NotInRf
                         || (state == VibItemStates.Draft && string.IsNullOrWhiteSpace(prescription.PrescriptionStatusInRf?.V)))
                     && prescription.IsPllRegistration))
                && prescription.InVib;

            if (isRegistrationNotInRf)
            {
                icon = RfStatusIcon.RegistrationNotInRf;
                tooltip = I18N.S01To05GridColumnRfToolTipNotInRf;
            }
            else if (type == CodingSystems.PrescriptionType.FaxPrescription)
            {
                icon = state == VibItemStates.M1Pending ? RfStatusIcon.FaxReadyToBePrinted : RfStatusIcon.FaxPrinted;
                tooltip = state == VibItemStates.M1Pending ? I18N.S01To05GridColumnRfToolTipReadyToBePrinted : I18N.S01To05GridColumnRfToolTipPrinted;
            }
            else if (type == CodingSystems.PrescriptionType.PhonePrescription)
            {
                icon = RfStatusIcon.PhonePrescription;
                tooltip = I18N.S01To05GridColumnRfToolTipNotInRf;
            }
            else if ((state == VibItemStates.InRf && !CodingSystems.VibItemTypeM25.NotEresept(type))
                     || (state == VibItemStates.Draft && type == CodingSystems.PrescriptionType.ImportedPrescription))
            {
                var statusInRf = prescription.PrescriptionStatusInRf;
                // A non-blank status value picks the icon, and a status value that matches none of
                // the known ones gives RfUnknown.
                if (statusInRf != null && !string.IsNullOrWhiteSpace(statusInRf.V))
                {
                    if (statusInRf == CodingSystems.ReseptStatus.Ekspederbar)
                    {
                        icon = prescription.WasSentInCurrentSession ? RfStatusIcon.SentInCurrentSession : RfStatusIcon.Ekspederbar;
                        tooltip = prescription.WasSentInCurrentSession ? I18N.S01To05GridColumnRfToolTipSentInCurrentSession : I18N.S01To05GridColumnRfToolTipEkspederbar;
                    }
                    else if (statusInRf == CodingSystems.ReseptStatus.UnderEkspedering)
                    {
                        icon = RfStatusIcon.UnderEkspedering;
                        // NotRecalledInRf overrides the icon and names the pharmacy in the tooltip
                        // when one is set; otherwise the tooltip stays null until the fallback
                        // below.
                        if (prescription.NotRecalledInRf)
                        {
                            icon = RfStatusIcon.UnderDispatchNotRecalled;
                            tooltip = string.IsNullOrWhiteSpace(prescription.Pharmacy)
                                ? I18N.S01To05GridcolumnRfTooltipUnderDispatch
                                : I18N.S01To05GridcolumnRfTooltipUnderDispatchPharmacy(prescription.Pharmacy);
                        }
                    }
                    else if (statusInRf == CodingSystems.ReseptStatus.ReseptAvsluttet)
                    {
                        icon = RfStatusIcon.ReseptAvsluttet;
                    }
                    else if (statusInRf == CodingSystems.ReseptStatus.Tilbakekalt)
                    {
                        icon = RfStatusIcon.Tilbakekalt;
                        tooltip = I18N.S01To05GridColumnRfToolTipPrescriptionRecalled;
                    }
                    else if (statusInRf == CodingSystems.ReseptStatus.Foreldet)
                    {
                        icon = RfStatusIcon.Foreldet;
                    }
                    else if (statusInRf == CodingSystems.ReseptStatus.AvslattSoknadFraSlv)
                    {
                        icon = RfStatusIcon.AvslattSoknadFraSlv;
                    }
                    else
                    {
                        icon = RfStatusIcon.RfUnknown;
                    }

                    // Statuses without a fixed tooltip show the display name of the RF status.
                    if (tooltip == null)
                    {
                        tooltip = statusInRf.DN;
                    }
                }
                else if (state == VibItemStates.Draft
                         && type == CodingSystems.PrescriptionType.ImportedPrescription
                         && (statusInRf == null || string.IsNullOrWhiteSpace(statusInRf.V)))
                {
                    icon = RfStatusIcon.NotInRf;
                    tooltip = I18N.S01To05GridColumnRfToolTipNotInRf;
                }
                else if (prescription.WasSentInCurrentSession)
                {
                    icon = RfStatusIcon.SentInCurrentSession;
                    if (sendError != null && SendErrorCodesToShowInInRfState.Contains(sendError.V))
                    {
                        tooltip = GenerateTooltip(prescription.ErrorInfo.M1RfError.AppRec, I18N.S01To05ErrorSendingMessages(SendMessageName));
                    }
                    else
                    {
                        tooltip = I18N.S01To05GridColumnRfToolTipSentInCurrentSession;
                    }
                }
                else
                {
                    icon = RfStatusIcon.RfUnknown;
                    tooltip = prescription.ReseptSentDate.HasValue
                        ? I18N.S01To05GridColumnRfToolTipRfUnknownWithDate(I18N.ShortDate(prescription.ReseptSentDate.Value))
                        : I18N.S01To05GridColumnRfToolTipRfUnknown;
                }

                // Runs after the status-based choice, so a recall made in this session with a
                // listed code replaces any tooltip set above but keeps the icon.
                if (prescription.WasRecalledInCurrentSession && recallError != null && RecallErrorCodesToShowInInRfState.Contains(recallError.V))
                {
                    tooltip = GenerateTooltip(prescription.ErrorInfo.M5RfError.AppRec, I18N.S01To05ErrorSendingMessages(RecallMessageName));
                }

                // Stale data for a recallable prescription downgrades the icon to RfUnknown while
                // keeping the tooltip; UnderDispatchNotRecalled is exempt.
                if (isStale
                    && VibItemStates.IsRecallable(state, statusInRf, prescription.NotRecalledInRf)
                    && icon != RfStatusIcon.UnderDispatchNotRecalled)
                {
                    icon = RfStatusIcon.RfUnknown;
                }
            }
            else if (state == VibItemStates.RecalledRf)
            {
                icon = RfStatusIcon.Tilbakekalt;
                if (recallError != null && RecallErrorCodesToShowInRecalledRfState.Contains(recallError.V))
                {
                    tooltip = GenerateTooltip(prescription.ErrorInfo.M5RfError.AppRec, I18N.S01To05ErrorSendingMessages(RecallMessageName));
                    if (RecallErrorCodesThatShowARecallPendingIconInRecalledRfState.Contains(recallError.V))
                    {
                        icon = RfStatusIcon.RecallPending;
                    }
                }
                else if (prescription.NotRecalledInRf)
                {
                    icon = RfStatusIcon.UnderDispatchNotRecalled;
                    tooltip = string.IsNullOrWhiteSpace(prescription.Pharmacy)
                        ? I18N.S01To05GridcolumnRfTooltipUnderDispatch
                        : I18N.S01To05GridcolumnRfTooltipUnderDispatchPharmacy(prescription.Pharmacy);
                }
                else if (prescription.PrescriptionStatusInRf == CodingSystems.ReseptStatus.ReseptAvsluttet)
                {
                    icon = RfStatusIcon.ReseptAvsluttet;
                    tooltip = prescription.PrescriptionStatusInRf.DN;
                }
                else if (prescription.PrescriptionStatusInRf == CodingSystems.ReseptStatus.Foreldet)
                {
                    icon = RfStatusIcon.Foreldet;
                    tooltip = prescription.PrescriptionStatusInRf.DN;
                }
                else
                {
                    tooltip = I18N.S01To05GridColumnRfToolTipHasBeenRecalled;
                    var recalledBy = !string.IsNullOrWhiteSpace(prescription.RecalledBy)
                        ? I18N.S01To05GridColumnRfToolTipRecalledBy(prescription.RecalledBy)
                        : string.Empty;
                    // Trim drops the stray newline when one part is missing: an empty recalledBy
                    // with the reason "x" gives "x", and the details are added on their own line
                    // only if they are not blank.
                    var recallDetails = string.Format("{0}\n{1}", recalledBy, prescription.RecallReason).Trim();
                    tooltip += !string.IsNullOrWhiteSpace(recallDetails) ? string.Format("\n{0}", recallDetails) : string.Empty;
                }
            }
            else if (state == VibItemStates.M1Pending)
            {
                if (prescription.IsRfAvailable)
                {
                    if (prescription.ErrorInfo.M1TechnicalError != null)
                    {
                        icon = RfStatusIcon.SendFailed;
                        tooltip = TechnicalErrorToTooltip(prescription.ErrorInfo.M1TechnicalError);
                    }
                    else if (prescription.ErrorInfo.M1RfError != null && prescription.ErrorInfo.M1RfError.AppRec != null)
                    {
                        icon = RfStatusIcon.SendFailed;
                        tooltip = GenerateTooltip(prescription.ErrorInfo.M1RfError.AppRec, I18N.S01To05ErrorSendingMessages(SendMessageName));
                    }
                    else
                    {
                        icon = prescription.HasDeliveryRequest ? RfStatusIcon.ReadyToBeSentWithDeliveryRequest : RfStatusIcon.ReadyToBeSent;
                        tooltip = type == CodingSystems.PrescriptionType.FaxPrescription || type == CodingSystems.PrescriptionType.PrintoutPrescription
                            ? I18N.S01To05GridColumnRfToolTipReadyToBePrinted
                            : I18N.S01To05GridColumnRfToolTipReadyToBeSent;
                    }
                }
                else
                {
                    icon = RfStatusIcon.ReadyToBeSent;
                    tooltip = I18N.S01To05GridColumnRfToolTipReadyToBePrinted;
                }
            }
            else if (state == VibItemStates.M1Failed)
            {
                icon = RfStatusIcon.SendFailed;
                tooltip = prescription.ErrorInfo.M1TechnicalError != null
                    ? TechnicalErrorToTooltip(prescription.ErrorInfo.M1TechnicalError)
                    : I18N.S01To05GridColumnRfToolTipTechnicalError;
            }
            else if (state == VibItemStates.M5Pending)
            {
                if (prescription.ErrorInfo.M5TechnicalError != null)
                {
                    icon = RfStatusIcon.RecallFailed;
                    tooltip = TechnicalErrorToTooltip(prescription.ErrorInfo.M5TechnicalError);
                }
                else if (prescription.ErrorInfo.M5RfError != null && prescription.ErrorInfo.M5RfError.AppRec != null)
                {
                    icon = RfStatusIcon.RecallFailed;
                    tooltip = GenerateTooltip(prescription.ErrorInfo.M5RfError.AppRec, I18N.S01To05ErrorSendingMessages(RecallMessageName));
                }
                else
                {
                    icon = RfStatusIcon.ReadyToBeRecalled;
                    tooltip = I18N.S01To05GridColumnRfToolTipReadyToBeRecalled;
                }
            }
            else if (state == VibItemStates.M5Failed)
            {
                icon = RfStatusIcon.RecallFailed;
                tooltip = prescription.ErrorInfo.M5TechnicalError != null
                    ? TechnicalErrorToTooltip(prescription.ErrorInfo.M5TechnicalError)
                    : I18N.S01To05GridColumnRfToolTipTechnicalError;
            }
            else if (type == CodingSystems.PrescriptionType.PrintoutPrescription)
            {
                icon = RfStatusIcon.Printed;
                tooltip = I18N.S01To05GridColumnRfToolTipPrinted;
            }
            else if (prescription.ItemSource == CodingSystems.ItemSource.M25 && prescription.InVib)
            {
                icon = RfStatusIcon.RfUnknown;
                tooltip = I18N.S01To05GridColumnRfToolTipUnknown;
            }
            else if (prescription.IsRfAvailable)
            {
                var isPllNotInVib = !prescription.InVib
                                    && (state == VibItemStates.NotInRf || CodingSystems.VibItemTypeM25.NotEresept(type))
                                    && prescription.IsPllRegistration;
                icon = isPllNotInVib ? RfStatusIcon.PllNotInRf : RfStatusIcon.NotInRf;

                if (prescription.WasRecalledInCurrentSession && recallError != null && RecallErrorCodesToShowInNotInRfState.Contains(recallError.V))
                {
                    tooltip = GenerateTooltip(prescription.ErrorInfo.M5RfError.AppRec, I18N.S01To05ErrorSendingMessages(RecallMessageName));
                }
                else
                {
                    tooltip = I18N.S01To05GridColumnRfToolTipNotInRf;
                }
            }
            else
            {
                icon = RfStatusIcon.Unknown;
                tooltip = prescription.ReseptSentDate.HasValue
                    ? I18N.S01To05GridColumnRfToolTipUnknownWithDate(I18N.ShortDate(prescription.ReseptSentDate.Value))
                    : I18N.S01To05GridColumnRfToolTipUnknown;
            }

            return new RfStatusInformation(icon, tooltip);
        }

        /// <summary>
        /// Without an error code, the message is used as detail, falling back to the exception
        /// text, and the bare unknown-error text is used when both are blank. With a code, each
        /// known code has its own text, carrying the message as detail when it is not blank.
        /// </summary>
        private static string TechnicalErrorToTooltip(TechnicalError technicalError)
        {
            var hasMessage = !string.IsNullOrWhiteSpace(technicalError.Message);

            if (!technicalError.TechnicalErrorCode.HasValue)
            {
                var detail = hasMessage ? technicalError.Message : technicalError.Exception;
                return !string.IsNullOrWhiteSpace(detail)
                    ? I18N.S01To05CommunicationUnknownErrorDetail(detail)
                    : I18N.S01To05CommunicationUnknownError;
            }

            switch (technicalError.TechnicalErrorCode.Value)
            {
                case TechnicalErrorCode.CertificateError:
                    return hasMessage ? I18N.S01To05CommunicationCertificateErrorDetail(technicalError.Message) : I18N.S01To05CommunicationCertificateError;
                case TechnicalErrorCode.MessageFault:
                    return hasMessage ? I18N.S01To05CommunicationMessageFaultDetail(technicalError.Message) : I18N.S01To05CommunicationMessageFault;
                case TechnicalErrorCode.ServiceNotReachable:
                    return hasMessage ? I18N.S01To05ServiceNotReachableDetail(technicalError.Message) : I18N.S01To05ServiceNotReachable;
                case TechnicalErrorCode.ServiceTimeout:
                    return hasMessage ? I18N.S01To05ServiceTimeoutDetail(technicalError.Message) : I18N.S01To05ServiceTimeout;
                case TechnicalErrorCode.SecurityFault:
                    return hasMessage ? I18N.S01To05SecurityFaultDetail(technicalError.Message) : I18N.S01To05SecurityFault;
                // Codes without their own case share the unknown-error texts.
                default:
                    return hasMessage ? I18N.S01To05CommunicationUnknownErrorDetail(technicalError.Message) : I18N.S01To05CommunicationUnknownError;
            }
        }

        /// <summary>
        /// A general code gives the caller's generalError, any other code gives its own display
        /// name, and a free-text entry is appended on a new line when code text came first. Code
        /// "2" plus a text entry "X" gives generalError, a newline and "X"; with neither entry the
        /// result is an empty string.
        /// </summary>
        private static string GenerateTooltip(AppRec ack, string generalError)
        {
            var tooltip = string.Empty;
            var errorText = ack.Error.FirstOrDefault(cv => cv.S == ErrorTextCodeSystemOid);
            var errorCode = ack.Error.FirstOrDefault(cv => cv.S == CodingSystems.EReseptErrorCodes.Oid);

            if (errorCode != null)
            {
                tooltip = GeneralErrorCodes.Contains(errorCode.V) ? generalError : errorCode.DN;
            }

            if (errorText != null)
            {
                tooltip += string.IsNullOrEmpty(tooltip) ? string.Empty : "\n";
                tooltip += errorText.DN;
            }

            return tooltip;
        }
    }
}
