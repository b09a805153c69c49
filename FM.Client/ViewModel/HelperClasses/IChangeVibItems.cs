/*
 * Declares how an existing prescription is changed for a patient, given the old prescription, an
 * optional admission time, the current medication list and the acting user.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.ClientServerApi;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IChangeVibItems
    {
        /// <summary>
        /// Change returns a new prescription; ChangeInSamstemming returns a samstemming item.
        /// </summary>
        VibItemInfoBase Change(PatientLimitedInfo patient, VibItemInfoBase oldPrescriptionInfo, System.DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User currentUser);

        /// <summary>
        /// Takes the same parameters as Change; only the returned type differs.
        /// </summary>
        SamstemmingItem ChangeInSamstemming(PatientLimitedInfo patient, VibItemInfoBase oldPrescriptionInfo, System.DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User currentUser);
    }
}
