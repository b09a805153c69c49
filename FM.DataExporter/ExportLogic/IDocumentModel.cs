/*
 * Document data with optional ids, a compression label, and content as either a compressed stream
 * or an uncompressed string.
 */
using System;
using System.IO;

namespace FM.DataExporter.ExportLogic
{
    public interface IDocumentModel
    {
        Guid? DocumentId { get; set; }

        string Compression { get; set; }

        Stream DataCompressed { get; set; }

        string DataUncompressed { get; set; }

        Guid? PrescriptionId { get; set; }
    }
}
