/*
 * Prints for one patient, doctor and ward, and reports a bool through an Action<bool> callback.
 */
using System;
using FM.Client.Framework;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.Printing
{
    public interface IPrintReseptQueue
    {
        void Print(Guid patientId, Guid doctorUserId, Organisation responsibleWard, Action<bool> callback);
    }
}
