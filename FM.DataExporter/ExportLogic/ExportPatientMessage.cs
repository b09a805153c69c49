using System;

namespace FM.FhirDataExporter.ExportLogic
{
    /// <summary>
    /// What the XML exporter also keeps of each exported message: the message log row it came
    /// from, the file it is archived in, its generation date and its correspondence state.
    /// </summary>
    public partial class ExportPatientMessage
    {
        public string MessageLogId { get; set; }
        public string FileName { get; set; }
        public DateTime? GenDate { get; set; }
        public bool IsMessageLog { get; set; }
        public string LogState { get; set; }
    }
}
