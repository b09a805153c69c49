/*
 * Decides whether a patient currently counts as having permission to receive M8. The stored flag
 * must be true and a permission date must be set. The permission is then cancelled once the
 * patient has turned 18 if it was recorded before that birthday.
 */
using System;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class CheckPatientsConsentForReceivingM8 : ICheckPatientsConsentForReceivingM8
    {
        private readonly IClock clock;

        public CheckPatientsConsentForReceivingM8(IClock clock)
        {
            this.clock = clock;
        }

        public bool HasPermissionToReceiveM8(PatientItem patient)
        {
            var result = false;

            if (patient != null)
            {
                result = patient.PermissionToReceiveM8 == true && patient.PermissionToReceiveM8Date != null;
                if (result)
                {
                   if(patient.Patient.DateOfBirthExtended != null)
                   {
                       DateTime birthDay = patient.Patient.DateOfBirthExtended.Value;
                       DateTime retiredPatient;
                       // A 29 February birth year plus 18 is never a leap year, so constructing
                       // that day would throw; the threshold moves to 1 March instead.
                       if (birthDay.Month == 2 && birthDay.Day == 29)
                       {
                           retiredPatient = new DateTime(birthDay.Year + 18, birthDay.Month + 1, 1);
                       }
                       else
                       {
                           retiredPatient = new DateTime(birthDay.Year + 18, birthDay.Month, birthDay.Day);
                       }

                       // True when the permission date is earlier than the 18th birthday computed
                       // above, whatever the variable name suggests.
                       bool permissionTakenAfterPatientHasBeenRetired = patient.PermissionToReceiveM8Date < retiredPatient;
                       bool patientIsRetired = retiredPatient <= clock.Today;

                       if (permissionTakenAfterPatientHasBeenRetired && patientIsRetired)
                       {
                           result = false;
                       }
                   }
                }
            }

            return result;
        }
    }
}
