/*
 * Extends a document with a message id, type and generation date. Read-only flags say whether the
 * date and id are read from the data and whether the message goes to the export flow or to a
 * message file.
 */
using System;

namespace FM.FhirDataExporter.ExportLogic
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
    }
}
