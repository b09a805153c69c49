/*
 * Operations on multidose prescriptions identified by VibItem id. It covers accepting or rejecting
 * proposed changes tied to a question id, and recording or updating comments. It also covers
 * reading multidose status from a VibItem or an EnkeltoppforingLIB, and calling
 * SeponateRemotePrescription for a remote entry.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using System;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public interface IMultidoseHandler
    {
        /// <summary>
        /// historyGroupId is optional and nullable.
        /// </summary>
        VibItemInfoBase AcceptProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, Guid? historyGroupId = null);
        /// <summary>
        /// Unlike accept, rejection returns an extra Guid alongside the item and takes a required
        /// preventDelete flag.
        /// </summary>
        Tuple<VibItemInfoBase, Guid> RejectProposedChangesToPrescription(Guid vibItemId, Guid questionId, string comment, bool preventDelete);
        VibItemInfoBase RegisterDoctorComment(Guid vibItemId, string comment);
        VibItemInfoBase UpdateAnswerComment(Guid answerId, string comment, Guid vibItemId);
        CodedString GetMultidoseStatus(VibItem vibItem);
        CodedString GetMultidoseStatus(EnkeltoppforingLIB eVib);
        void SeponateRemotePrescription(EnkeltoppforingLIB enkeltoppforingLib, Guid patientId, Guid libId, string comment, Guid prescriptionVersionId);
    }
}
