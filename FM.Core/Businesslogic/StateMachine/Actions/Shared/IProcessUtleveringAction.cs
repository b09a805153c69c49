/*
 * Declares four void calls, each taking a VibItem, a document id, an Utlevering and an m10 id
 * string; the M8 and M81 variants also take a paperPrescription flag.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using System;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public interface IProcessUtleveringAction
    {
        void ProcessUtleveringM6(VibItem item, Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId);
        void ProcessUtleveringM8(VibItem item, Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, bool paperPrescription);
        void ProcessUtleveringM81(VibItem item, Guid messageDocumentId, Utlevering utlevering, string m10UtleveringId, bool paperPrescription);
        void ProcessSisteUtlevering(VibItem item, Guid sisteUtleveringDocumentId, Utlevering utlevering, string m10UtleveringsId);
    }
}
