/*
 * Shows manual Helfo application registration in Lib mode or Nib mode, or to register a reply or
 * edit an application, and each call returns a bool. Lib mode identifies the product by an
 * ILegemiddel plus nullable free-text and preparation ids. Only Lib mode defaults
 * displayHelfoApplicationAlreadyExistsMessage to true; Nib mode requires it.
 */
using System;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Client.View.Presenters
{
    public interface IS31ManualRegistrationOfHelfoApplicationPresenter
    {
        // returns false if user cancels the process; otherwise returns true
        bool ShowS31InLibMode(PatientItem patient, ILegemiddel legemiddel, Guid? freeTextMedicationId, Guid? preparationId, CodedValue refHjemmel, bool displayHelfoApplicationAlreadyExistsMessage = true);
        bool ShowS31InNibMode(PatientItem patient, string productGroupId, CodedValue refHjemmel, string productName, bool displayHelfoApplicationAlreadyExistsMessage);
        bool ShowS31ToRegisterReply(Guid applicationId, PatientItem patientItem);
        bool EditApplication(Guid applicationId, PatientItem patient);
    }
}
