/*
 * Builds a PatientItem from a patient and its optional settings, rejecting a missing patient and
 * giving each new item its own id.
 */
using System;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Utilities;

namespace FM.Common.DataModel
{
    public class PatientItemBuilder : IPatientItemBuilder
    {
        public PatientItem CreateNewPatientItem(Patient patient, Utlending utlending, bool? frikort, bool showLastNameFirstInFullName)
        {
            if (patient == null)
                throw new ArgumentNullException(nameof(patient));

            // The id comes from SequentialGuid.NewGuid, so each call yields a distinct item even
            // for the same patient.
            return new PatientItem
            {
                Id = SequentialGuid.NewGuid(), 
                Patient = patient,
                Utlending = utlending,
                Frikort = frikort,
                ShowLastNameFirstInFullName = showLastNameFirstInFullName
            };
        }
    }
}
