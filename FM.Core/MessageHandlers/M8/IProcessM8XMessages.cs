/*
 * Declares two operations on M8X messages. The first builds a VibItem from the header, Utlevering,
 * RekvirentPapir and flags; the second processes such a message, adding a document Guid and an M10
 * reference.
 */
using System;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;

namespace FM.Core.MessageHandlers.M8
{
    public interface IProcessM8XMessages
    {
        /// <summary>
        /// Its parameters match those of ProcessM8XMessage without the document id and M10
        /// reference; both trailing Guids default to null.
        /// </summary>
        VibItem GetVibItemForM8X(
            MsgHead head,
            Utlevering utlevering,
            RekvirentPapir rekvirentPapir,
            bool? papirresept,
            bool isM81,
            Guid? useAsOriginalPrescription = null,
            Guid? localPatientId = null);

        void ProcessM8XMessage(
            MsgHead head,
            Utlevering utlevering,
            Guid messageDocumentId,
            string referanseM10,
            RekvirentPapir rekvirentPapir,
            bool? papirresept,
            bool isM81,
            Guid? useAsOriginalPrescription = null,
            Guid? localPatientId = null);
    }
}
