/*
 * Extends IDocumentModel with message metadata: id, type, generation date, own and parent ids, and
 * state. It also adds read-only flags that say whether the id and date come from the data and
 * where the message is written.
 */
using System;

namespace FM.DataExporter.ExportLogic
{
    public interface IMessageModel : IDocumentModel
    {
        string MsgId { get; set; }

        string MsgType { get; set; }

        DateTime? GenDate { get; set; }

        string FileName { get; }

        bool ReadGenDateFromData { get; }

        bool ReadMsgIdFromData { get; }

        bool OutputMessageToExportFlow { get; }

        bool ExportToMessageFile { get; }

        Guid? Id { get; set; }

        Guid? ParentId { get; set; }

        bool IsMessageLog { get; }

        string State { get; set; }
    }
}
