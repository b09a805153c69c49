/*
 * Holds the SQL text used to read patients, their prescription-related messages and medication
 * ids, plus the resource type rows to insert. The message queries take a @patientId parameter and
 * alias their columns to the property names of the message row models, such as MsgId, MsgType,
 * GenDate and DocumentId.
 */
namespace FM.FhirDataExporter.ExportLogic
{
    public static class SqlCommandStrings
    {
        public static string GetPatientCount => "SELECT COUNT(1) as total FROM Patients";
        public static string GetPatientIds => "SELECT Id FROM Patients";

        /// <summary>
        /// Starts from the patient's prescription messages that have a MessageLogs row, then also
        /// pulls log rows whose ParentId is that log, keeping only rows with both a document and a
        /// message id.
        /// </summary>
        public static string ExportPrescriptionMessagesToMessageLogsQuery => "SELECT mLog.MessageId MsgId, mLog.MsgType, mLog.GenDate, doc.Id DocumentId, doc.Compression, doc.DataCompressed, doc.DataUncompressed, mlog.PrescriptionId FROM (SELECT ml.MessageId, ml.MessageType MsgType, ml.MessageGenDate GenDate, ml.MessageDocumentId, mIds.PrescriptionId FROM (SELECT Id, pm.MessageDocumentId, pm.PrescriptionId FROM MessageLogs mlog JOIN (SELECT MessageDocumentId, PrescriptionId FROM PrescriptionMessages WHERE PrescriptionId IN (SELECT Id FROM Prescriptions WHERE TreatmentId in (SELECT Id FROM Treatments WHERE PatientId = @patientId))) pm ON mlog.MessageDocumentId = pm.MessageDocumentId) mIds JOIN (SELECT Id, ParentId, MessageType, MessageGenDate, MessageId, MessageDocumentId FROM MessageLogs WHERE MessageDocumentId IS NOT NULL AND MessageId IS NOT NULL) ml ON ml.Id = mIds.Id OR ml.ParentId = mIds.Id) mLog JOIN (SELECT Id, Compression, DataCompressed, DataUncompressed FROM Documents) doc on mLog.MessageDocumentId = doc.Id";

        /// <summary>
        /// Matches logs by any identity value of the patient plus their child logs, keeps only
        /// documents with compressed or uncompressed data, and left-joins prescriptions on
        /// ReseptRfId so PrescriptionId is null when no prescription carries that message id.
        /// </summary>
        public static string ExportMessageLogMessagesQuery => "SELECT k.MsgId, k.MsgType, k.MessageGenDate, k.DocumentId, k.Created, k.Compression, k.DataCompressed, k.DataUncompressed, pre.Id PrescriptionId FROM (SELECT pLog.MessageId MsgId, pLog.MessageType MsgType, pLog.MessageGenDate, pLog.MessageDocumentId DocumentId, pLog.Created, docs.Compression, docs.DataCompressed, docs.DataUncompressed FROM (SELECT mlog.MessageId, mlog.MessageType, mlog.MessageGenDate, mlog.MessageDocumentId, mlog.Created from (SELECT Id FROM MessageLogs WHERE PatientFnr in (SELECT DISTINCT IdentityValue FROM PatientIdents WHERE patientId = @patientId)) mid, MessageLogs mlog WHERE mlog.MessageDocumentId IS NOT NULL AND (mlog.id = mid.Id OR mlog.ParentId = mid.Id)) pLog LEFT JOIN Documents docs ON pLog.MessageDocumentId = docs.Id WHERE docs.Compression IS NOT NULL OR docs.DataUncompressed IS NOT NULL) k LEFT OUTER JOIN Prescriptions pre on pre.ReseptRfId = k.MsgId";

        /// <summary>
        /// A version's document is its PublicM1DocumentId when set, otherwise M1DocumentId;
        /// IsMessage is 1 only for active eRp or iRp versions, and sorting on it descending returns
        /// those rows first.
        /// </summary>
        public static string ExportTreatmentMessagesQuery => "SELECT CAST(CASE WHEN v.IsActive = '1' AND (v.PrescriptionType = 'eRp' OR v.PrescriptionType = 'iRp') THEN 1 ELSE 0 END AS BIT) AS IsMessage, p.MsgId, v.Created GenDate, v.DocumentId, d.Compression, d.DataCompressed, d.DataUncompressed, p.id PrescriptionId FROM (SELECT Id, ReseptRfId MsgId FROM Prescriptions WHERE TreatmentId IN (SELECT Id FROM Treatments WHERE PatientId = @patientId)) p JOIN (SELECT PrescriptionId, CASE WHEN PublicM1DocumentId IS NULL THEN M1DocumentId ELSE PublicM1DocumentId END DocumentId, PrescriptionType, M1RfTechnicalError, Created, IsActive FROM PrescriptionVersions) v ON v.PrescriptionId = p.Id JOIN Documents d ON d.Id = v.DocumentId ORDER BY IsMessage DESC";

        /// <summary>
        /// Returns only prescription messages whose document has no MessageLogs row, as the left
        /// join leaves mLogId null, so they do not repeat rows from the log-based prescription
        /// query; Received is exposed as Created.
        /// </summary>
        public static string ExportPrescriptionMessagesQuery => "SELECT m.MsgType, m.PrescriptionId, d.Id DocumentId, d.Compression, d.DataCompressed, d.DataUncompressed, m.Received Created FROM (SELECT MsgType, DocumentId, PrescriptionId, Received FROM (SELECT pm.MessageType MsgType, pm.MessageDocumentId DocumentId, pm.PrescriptionId, pm.Received, ml.Id mLogId FROM (SELECT MessageType, MessageDocumentId, PrescriptionId, Received FROM PrescriptionMessages WHERE PrescriptionId in (SELECT Id FROM Prescriptions WHERE TreatmentId in (SELECT Id FROM Treatments WHERE PatientId = @patientId))) pm LEFT OUTER JOIN (SELECT Id, MessageDocumentId FROM MessageLogs) ml ON ml.MessageDocumentId = pm.MessageDocumentId) pLog WHERE pLog.mLogId is null) m JOIN Documents d ON d.Id = m.DocumentId";

        /// <summary>
        /// Type 1 becomes ERM251, 2 becomes ERM252 and anything else ERM253; rows are grouped by
        /// message id, type and document with the latest Timestamp as Created, and a row is dropped
        /// when its message id already appears in MessageLogs.
        /// </summary>
        public static string ExportM25MessagesQuery => "SELECT m25.MsgId, m25.MsgType, m25.Created, m25.DocumentId, d.Compression, d.DataCompressed, d.DataUncompressed FROM (SELECT MsgId, CASE WHEN Type = '1' THEN 'ERM251' WHEN Type = '2' THEN 'ERM252' ELSE 'ERM253' END AS MsgType, DocumentId, MAX(Timestamp) Created FROM M25Messages WHERE PatientId = @patientId AND DocumentId IS NOT NULL AND (IsNull(MsgId, 'Not in MessageLog') NOT IN (SELECT MessageId FROM MessageLogs)) GROUP BY MsgId, Type, DocumentId) m25 JOIN Documents d ON m25.DocumentId = d.Id";

        public static string GetPreparationIds => "SELECT Id FROM Preparations";

        public static string GetLocalMedicationsIds => "SELECT Id FROM FreetextMedications WHERE [Group] != 'K'";

        public static string GetLocalKosttilskuddIds => "SELECT Id FROM FreetextMedications WHERE [Group] = 'K'";


        public static short TotalNumberOfBaseResources = 148;

        public static short TotalNumberOfResourcesAndProfiles = 163;

        /// <summary>
        /// Inserts fifteen rows with ids 149 to 163, directly after the 148 base resources, so the
        /// total reaches TotalNumberOfResourcesAndProfiles; each id_parent points at another
        /// resource type id.
        /// </summary>
        public static string InsertSFMProfiles => "INSERT INTO ResourceType(id, name, id_parent) VALUES (149, 'sfm-BandaPrescription', 8), (150, 'sfm-pllInformation', 8), (151, 'sfm-MedicationStatement', 81), (152, 'sfm-NutritionStatement', 81), (153, 'sfm-Task', 142), (154, 'sfm-MedicationComposition', 26), (155, 'sfm-MedicationBundle', 12), (156, 'sfm-MedicationDispense', 78), (157, 'sfm-GeneralDispense', 8), (158, 'sfm-RecallInfo', 8), (159, 'sfm-Practitioner', 109), (160, 'sfm-PractitionerRole', 110), (161, 'sfm-Organization', 101), (162, 'sfm-Person', 107), (163, 'sfm-Patient', 104)";
    }
}
