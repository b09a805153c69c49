using System;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Registers (or deregisters) the signed-in user as the patient's multidose responsible doctor
    /// in the prescription registry: asks the server for the unsigned M27.1, has the user sign it,
    /// sends it, and takes the patient the registry answers with into the context. After a
    /// registration that the registry recorded, the caller's M9.5/M9.11 lookup is run so the
    /// multidose prescriptions are fetched.
    /// </summary>
    public class MultidoseDoctorRegister : IRegisterMultidoseDoctor
    {
        private readonly IMessageRequestService messageRequestService;
        private readonly IS44SignMsgHeadPresenter signMsgHeadPresenter;
        private readonly IRfService rfService;
        private readonly IMessageBoxPresenter messageBoxPresenter;

        public MultidoseDoctorRegister(IMessageRequestService messageRequestService, IS44SignMsgHeadPresenter signMsgHeadPresenter,
            IRfService rfService, IMessageBoxPresenter messageBoxPresenter)
        {
            this.messageRequestService = messageRequestService;
            this.signMsgHeadPresenter = signMsgHeadPresenter;
            this.rfService = rfService;
            this.messageBoxPresenter = messageBoxPresenter;
        }

        public void RegisterMultidoseDoctor(IContext context, bool registerOperation, Action sendM911Action)
        {
            var deregister = !registerOperation;
            MsgHead unsignedM271 = messageRequestService.RequestUnsignedM271(context.Patient.Id, context.ResponsibleWard, deregister);
            if (unsignedM271 == null)
            {
                return;
            }

            // No signed message back means the user cancelled the signing.
            var signedM271 = signMsgHeadPresenter.SignM271Messages(new[] { unsignedM271 }, registerOperation)?.FirstOrDefault();
            if (signedM271 == null)
            {
                return;
            }

            var response = rfService.SendMultidoseRegistration(signedM271, deregister, context.Patient.Id);
            if (response == null)
            {
                return;
            }

            var i18N = I18NProperties.Instance;
            var title = registerOperation ? i18N.S26RegisterMultidoseDoctor : i18N.S26UnregisterMultidoseDoctor;
            var errors = response.ErrorMessages?.ToList();
            if (!string.IsNullOrEmpty(response.TechnicalError) || !string.IsNullOrEmpty(response.TechnicalErrorMessage))
            {
                messageBoxPresenter.ShowNotification(title, response.TechnicalErrorMessage ?? response.TechnicalError, true);
            }
            else if (errors != null && errors.Any())
            {
                messageBoxPresenter.ShowNotification(title, string.Join("\n", errors.Select(x => $"{x.V}: {x.DN}")), true);
            }

            if (response.Patient != null)
            {
                context.Patient = response.Patient;
            }

            if (registerOperation && response.RegistrertEndring)
            {
                sendM911Action?.Invoke();
            }
        }
    }
}
