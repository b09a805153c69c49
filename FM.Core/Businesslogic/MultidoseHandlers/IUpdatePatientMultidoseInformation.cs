/*
 * Updates a PatientItem's multidose data from either an M912 patient element or a list of M25
 * MsgHeads, acting as the given user. ProcessPlo handles an M912 together with its M911
 * LookupResponse.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M912.V2018_07_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public interface IUpdatePatientMultidoseInformation
    {
        void ProcessMultidosePatient(M912.PasientLocalType pasient, PatientItem patient, User currentUser);
        void ProcessMultidosePatient(List<MsgHead> m25s, PatientItem patient, User currentUser);
        void ProcessPlo(M912 m912, LookupResponse m911Response);
    }
}
