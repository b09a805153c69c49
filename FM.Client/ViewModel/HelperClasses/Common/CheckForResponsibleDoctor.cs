/*
 * Makes sure a context has a responsible prescriber before an action goes on, and asks the user to
 * pick one when none is suitable. Check only tests whether ResponsibleDoctorId is set.
 * CheckWithPrivileges looks the current prescriber up through the user service and asks the
 * privilege handler whether that user's prescription privileges cover the given prescription
 * group. In both methods a failed test opens a message box with a doctor chooser, passing the
 * patient's FastlegeHprId when it is not blank. Choosing the first button writes the picked id
 * back into the context and yields true.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using System;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class CheckForResponsibleDoctor : ICheckForResponsibleDoctor
    {
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IUserService userService;
        private readonly IPrescriptionPrivilegeHandler prescriptionPrivilegeHandler;

        public CheckForResponsibleDoctor(IMessageBoxPresenter messageBoxPresenter, IUserService userService, IPrescriptionPrivilegeHandler prescriptionPrivilegeHandler)
        {
            this.messageBoxPresenter = messageBoxPresenter;
            this.prescriptionPrivilegeHandler = prescriptionPrivilegeHandler;
            this.userService = userService;
        }

        /// <summary>
        /// Returns true at once when the context already has a responsible doctor. Otherwise it
        /// returns true only if the user picks one, and then the context is changed as a side
        /// effect.
        /// </summary>
        public bool Check(IContext context, string message)
        {
            var result = context.ResponsibleDoctorId != null;
            if (!result)
            {
                // A blank or whitespace HPR id, or a null patient, gives null.
                var patientHprId = !string.IsNullOrWhiteSpace(context.Patient?.FastlegeHprId) ? context.Patient.FastlegeHprId : null;
                var decisionResult = messageBoxPresenter.ShowQuestionWithDoctorSelection(I18NProperties.Instance.S00SelectDoctorCaption, message, I18NProperties.Instance.S00NoSuitableDoctorFound, I18NProperties.Instance.S00DoctorListCaption, patientHprId, MessageBoxButtons.Create(I18NProperties.Instance.UiSelectButton, I18NProperties.Instance.UiCancelButton));
                // Item1 is the index of the pressed button and 0 is the first button created, the
                // select button. Any other index, such as the cancel button at 1, leaves result
                // false and the context untouched.
                if (decisionResult.Item1 == 0)
                {
                    context.ResponsibleDoctorId = decisionResult.Item2;
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Picks which context id to test from the role. It returns true if that user holds
        /// privileges for the prescription group. Otherwise it shows a chooser filtered by the
        /// group, the H-prescription flag and isHospital, and stores the choice. Roles are compared
        /// case-sensitively.
        /// </summary>
        public bool CheckWithPrivileges(IContext context, string message, string noSuitableDoctorFoundMessage, CodedString prescriptionGroup, string role, bool needsHResepterPrivilege, bool isHospital)
        {
            var result = false;

            User currentDoctor;

            //For "Doctor" and "Dentist" user id from Context.ResponsibleDoctorForPrintoutId is used to check privileges.
            //For all other roles user id from Context.ResponsibleDoctorId is used to check privileges.
            //If that user doesn't have privileges, the message box for issuing a resepte
            //will be shown with a doctor chooser filtered on valid privileges.
            if(role.Equals("Doctor") || role.Equals("Dentist"))
            {
                // Doctor and Dentist are checked against the printout prescriber. A missing id
                // gives null, which falls through to the chooser.
                currentDoctor = context.ResponsibleDoctorForPrintoutId != null ? userService.GetUserById(context.ResponsibleDoctorForPrintoutId.Value) : null;
            }
            else
            {
                currentDoctor = context.ResponsibleDoctorId != null ? userService.GetUserById(context.ResponsibleDoctorId.Value) : null;
            }

            //Check if currently selected prescriber has privileges
            if (currentDoctor != null && prescriptionPrivilegeHandler.HasPrivileges(prescriptionGroup, currentDoctor.PrescriptionPrivileges))
            {
                result = true;
            }
            //Else check if anyone can issue a resepte
            else
            {
                var patientHprId = !string.IsNullOrWhiteSpace(context.Patient?.FastlegeHprId) ? context.Patient.FastlegeHprId : null;
                var decisionResult = messageBoxPresenter.ShowQuestionWithDoctorSelectionAndPrivilegesFilter(I18NProperties.Instance.S00SelectDoctorCaption, message, noSuitableDoctorFoundMessage, I18NProperties.Instance.S00DoctorListCaption, patientHprId, prescriptionGroup, needsHResepterPrivilege, isHospital, 
                    MessageBoxButtons.Create(I18NProperties.Instance.UiSelectButton, I18NProperties.Instance.UiCancelButton));
                if (decisionResult.Item1 == 0)
                {
                    // Only these four roles store the pick in ResponsibleDoctorId. Every other
                    // role, including Doctor and Dentist, stores it in
                    // ResponsibleDoctorForPrintoutId.
                    if ((role.Equals("Assistant") || role.Equals("Nurse") || role.Equals("Midwife")) || role.Equals("Helsesoster"))
                    {
                        context.ResponsibleDoctorId = decisionResult.Item2;
                    }
                    else
                    {
                        context.ResponsibleDoctorForPrintoutId = decisionResult.Item2;
                    }

                    result = true;
                }
            }

            return result;
        }
    }
}
