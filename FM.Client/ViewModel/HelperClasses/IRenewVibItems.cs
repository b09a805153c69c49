/*
 * Renews prescriptions for a patient. Plain Renew comes in three forms: by id, by a set of items,
 * or by one item info. RenewWithChange renews with edits, either by id or from an old
 * prescription, and CreateNewAKFromRenewal builds a new item from an old prescription. Every form
 * except CreateNewAKFromRenewal takes the admission time, current medications and user.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IdentityModel.Selectors;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IRenewVibItems
    {
        /// <summary>
        /// The id form returns a bool, so the caller learns whether it succeeded.
        /// </summary>
        bool Renew(PatientItem patient, Organisation organisationResponsible, Guid vibItemId, string reason, Guid? responsibleDoctorId, DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User user, bool isPllMaintained);
        /// <summary>
        /// The batch form returns nothing, so this call cannot report the outcome for each item.
        /// </summary>
        void Renew(PatientItem patient, Organisation organisationResponsible, IEnumerable<VibItemInfoBase> prescriptions, string reason, Guid? responsibleDoctorId, DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User user, bool isPllMaintained);
        /// <summary>
        /// askShouldDeleteLibComment defaults to false here; only this form and the two
        /// RenewWithChange forms take it.
        /// </summary>
        bool Renew(PatientItem patient, Organisation organisationResponsible, VibItemInfoBase oldPrescription, string reason, Guid? responsibleDoctorId, DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User user, bool isPllMaintained, bool askShouldDeleteLibComment = false);
        /// <summary>
        /// Unlike Renew, it takes no organisation, reason or responsible doctor, and returns only a
        /// bool.
        /// </summary>
        bool RenewWithChange(PatientItem patient, Guid prescriptionId, DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User user, bool askShouldDeleteLibComment = false);
        /// <summary>
        /// Returns the new item info rather than a bool. The three flags without defaults must
        /// always be given, and treatPrescriptionAsTemplate defaults to false.
        /// </summary>
        FM.Common.ClientServerApi.VibItemInfoBase RenewWithChange(PatientItem patient, FM.Common.ClientServerApi.VibItemInfoBase oldPrescription, DateTime? admissionDateTime, IList<LibItemInfo> currentMedications, User user, bool askShouldDeleteLibComment, bool convertToElectronicOrPrintoutPrescription, bool preventRecall, bool treatPrescriptionAsTemplate = false);
        /// <summary>
        /// Needs no patient or user, only the old prescription and the current medications.
        /// </summary>
        VibItemInfoBase CreateNewAKFromRenewal(VibItemInfoBase oldPrescription, IList<LibItemInfo> currentMedications);
    }
}
