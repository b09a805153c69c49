/*
 * Describes a stored document with optional document and prescription ids, a compression label,
 * and content as a compressed stream or as uncompressed text.
 */
namespace FM.FhirDataExporter.ExportLogic
{
    public interface IDocumentModel
    {
        System.Nullable<System.Guid> DocumentId { get; set; }
        
        string Compression { get; set; }
        
        System.IO.Stream DataCompressed { get; set; }
        
        string DataUncompressed { get; set; }

        System.Nullable<System.Guid> PrescriptionId { get; set; }
    }
}
