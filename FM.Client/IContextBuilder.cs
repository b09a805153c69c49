/*
 * Factory contract for IContext instances in four cases: a user with an institution, avdeling and
 * post; an admin, built from authentication info alone; a patient, with admission time and
 * organisation strings; and a patient opened on a caveId instead of a prescriptionId.
 */
using System;
using FM.Client.Framework;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client
{
    public interface IContextBuilder
    {
        /// <summary>
        /// Only this builder takes a parentContext; ForPatient and ForPatientCave take a
        /// previousContext instead.
        /// </summary>
        IContext ForUser(AuthenticatedUserInformation authenticatedUserInformation, Institution institution, Organisation avdeling, Organisation post, IContext parentContext);
        IContext ForAdmin(AuthenticatedUserInformation authenticatedUserInformation);
        IContext ForPatient(PatientItem patient, AuthenticatedUserInformation authenticatedUserInformation, IContext previousContext, string prescriptionId, Institution institution, Organisation avdeling, Organisation post, DateTime? admissionDateTime, string medicationInfoText, string sone, string delsone, string districtOrganization);
        IContext ForPatientCave(PatientItem patient, AuthenticatedUserInformation authenticatedUserInformation, string caveId, IContext previousContext, Institution institution, Organisation avdeling, Organisation post, DateTime? admissionDateTime);
    }
}
