/*
 * Records a patient's consent to query Rf and permission to receive M8. The main call stores its
 * arguments in instance state and first has the smart card signer sign a placeholder message, so
 * the card step happens up front. It then asks the patient service for an updated patient and an
 * unsigned M241 message, signs that message, sends it through the Rf service and turns the reply
 * into a SendPatientConsentResult. A null from signing, from the patient service or from sending
 * ends with CloseAfter false.
 */
using System;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.SmartCard;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Ichc = FM.Common.DataModel.CodingSystems;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Outcome handed back to the caller: CloseAfter is true only on success, and ErrorReason is
    /// set only when the M8 registration reply is a rejection.
    /// </summary>
    public class SendPatientConsentResult
    {
        public bool CloseAfter { get; set; }
        public bool? PatientHasGivenPermissionToQueryRf { get; set; }
        public bool ShowErrorMessage { get; set; }
        public string ErrorReason { get; set; }
    }

    public class RegisterPatientConsent : IRegisterPatientConsent
    {
        private readonly IPatientService patientService;
        private readonly IRfService rfService;
        private readonly ICheckPatientsConsentForReceivingM8 checkPatientsConsentForReceivingM8;

        /// <summary>
        /// Set by each public call and read by the private helpers, so they must be assigned before
        /// any helper runs.
        /// </summary>
        private IContext Context;
        private ISignDocumentsUsingSmartCard SmartCardDocumentSigner;
        /// <summary>
        /// Keep the last requested values; UpdateConsentToQueryRf reuses PermissionToReceiveM8 and
        /// SelectedConsentGivenBy from an earlier call, or false and null if none was made.
        /// </summary>
        public bool PermissionToReceiveM8 { get; private set; }
        public bool PermissionToQueryRf { get; private set; }
        public CodedString SelectedConsentGivenBy { get; private set; }

        /// <summary>
        /// Created once per process and shared by every instance; it is signed only for the
        /// up-front smart card step, and its signed form is never sent.
        /// </summary>
        private static readonly MsgHead DummyElement = new MsgHead
            {
                MsgInfo = new MsgInfo { MsgId = Guid.NewGuid().ToString() } 
            };

        public RegisterPatientConsent(IPatientService patientService, IRfService rfService, ICheckPatientsConsentForReceivingM8 checkPatientsConsentForReceivingM8)
        {
            this.patientService = patientService;
            this.rfService = rfService;
            this.checkPatientsConsentForReceivingM8 = checkPatientsConsentForReceivingM8;
        }

        public SendPatientConsentResult UpdateConsentAndSendM241IfNeeded(bool consentToQueryRf, bool permissionToReceiveM8, CodedString selectedConsentGivenBy, IContext context, ISignDocumentsUsingSmartCard smartCardDocumentSigner)
        {
            Context = context;
            SmartCardDocumentSigner = smartCardDocumentSigner;
            PermissionToQueryRf = consentToQueryRf;
            PermissionToReceiveM8 = permissionToReceiveM8;
            SelectedConsentGivenBy = selectedConsentGivenBy;

            // First, ask the user for smart card in case the user has a local smart card reader.
            // This might be quicker to do up-front, rather than after waiting for updates to happen.
            return GetUnsignedMessage(DoBackgroundSign(DummyElement));
        }

        public void UpdateConsentToQueryRf(bool consent, IContext context)
        {
            Context = context;
            PermissionToQueryRf = consent;
            // Passes false for the M8-changed flag, so only the query permission is treated as
            // changed, and the returned patient and message are discarded.
            patientService.UpdatePatientQueryRfPermissionAndGetM241(
                Context.Patient.Id,
                Context.ResponsibleWard,
                HasPermissionToQueryRfChanged(), PermissionToQueryRf,
                false, PermissionToReceiveM8, SelectedConsentGivenBy);
        }

        private MsgHead DoBackgroundSign(MsgHead element)
        {
            return DispatcherHelper.ExecuteOnSeparateThreadAndWaitForReturn(() =>
                {
                    SmartCardDocumentSigner.Sign(element, true);
                    return element;
                });
        }

        private SendPatientConsentResult GetUnsignedMessage(MsgHead result)
        {
            // A null from the placeholder signing stops the update before the patient service is
            // called.
            if (result != null)
            {
                return SignMessage(patientService.UpdatePatientQueryRfPermissionAndGetM241(Context.Patient.Id, Context.ResponsibleWard,
                                                                           HasPermissionToQueryRfChanged(),
                                                                           PermissionToQueryRf,
                                                                           HasPermissionToReceiveM8Changed(),
                                                                           PermissionToReceiveM8, SelectedConsentGivenBy));
            }
            return new SendPatientConsentResult {CloseAfter = false};
        }

        private SendPatientConsentResult SignMessage(Tuple<PatientItem, XElement> result)
        {
            if (result != null)
            {
                PatientItem updatedPatient = result.Item1;
                // The XElement is converted to MsgHead only when it is present.
                MsgHead m241HeadUnsigned = result.Item2 != null ? (MsgHead)result.Item2 : null;

                // The context patient is refreshed even when no message needs signing.
                if (updatedPatient != null)
                    Context.Patient = updatedPatient;

                if (m241HeadUnsigned != null)
                    return SendMessage(DoBackgroundSign(m241HeadUnsigned));
                
                // No M241 message means nothing has to be registered with the Rf service, so the
                // result reports success straight away.
                return new SendPatientConsentResult {CloseAfter = true, PatientHasGivenPermissionToQueryRf = PermissionToQueryRf };
            }
            return new SendPatientConsentResult { CloseAfter = false };
        }

        private SendPatientConsentResult SendMessage(MsgHead m241)
        {
            if (m241 != null) 
                return DoneRegisteringPermissionToReceiveM8(rfService.SendRegistrationForM8(m241));
            
            return new SendPatientConsentResult {CloseAfter = false};
        }

        private bool HasPermissionToReceiveM8Changed()
        {
            // Only a GP for the patient can change M8 permission. The requested value is compared
            // with what the checker derives, including its age rule, so a stored permission voided
            // at 18 counts as changed when true is requested again.
            return Context != null 
                && Context.Patient != null 
                && Context.UserIsGpForPatient 
                && PermissionToReceiveM8 != checkPatientsConsentForReceivingM8.HasPermissionToReceiveM8(Context.Patient);
        }

        private bool HasPermissionToQueryRfChanged()
        {
            // Any difference from the value held in the context counts as a change.
            return Context != null && Context.PatientHasGivenPermissionToQueryRf != PermissionToQueryRf;
        }

        private SendPatientConsentResult DoneRegisteringPermissionToReceiveM8(PatientItem result)
        {
            if (result == null)
            {//something went wrong
                return new SendPatientConsentResult{CloseAfter = false, ShowErrorMessage = true};
            }

            Context.Patient = result;

            // Any reply other than Rejected is taken as success.
            if (result.SvarSamtykke.Svar != Ichc.SvarSamtykkeSvar.Rejected)
            {   //Update worked
                return new SendPatientConsentResult { CloseAfter = true, PatientHasGivenPermissionToQueryRf = PermissionToQueryRf };
            }

            //Update was rejected
            string s = string.Empty;
            // The rejection reason falls back to an empty string when the reply carries no text.
            if(result.SvarSamtykke.Begrunnelse != null && result.SvarSamtykke.Begrunnelse.DN != null)
                s = result.SvarSamtykke.Begrunnelse.DN;
            
            return new SendPatientConsentResult {CloseAfter = false, ShowErrorMessage = true, ErrorReason = s };
        }
    }
}
