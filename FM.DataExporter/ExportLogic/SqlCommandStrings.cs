/*
 * Holds the T-SQL text the exporter runs: counts and ids of unmerged patients, per-patient message
 * queries that take a @patientId parameter, and id lists for users, institutions, templates,
 * protocols, preparations, local medications, reports and drafts. The message queries alias their
 * columns to the property names of the message models, so each row can be copied onto a model by
 * name. Several queries walk MessageLogs with a recursive CTE that starts from root log rows and
 * adds their children by ParentId.
 */
using System;

namespace FM.DataExporter.ExportLogic
{
    public static class SqlCommandStrings
    {
        /// <summary>
        /// Only patients not merged into another patient are counted; the result column is named
        /// total.
        /// </summary>
        public static string GetPatientCount => "SELECT COUNT(1) as total FROM Patients WHERE MergedPatientId IS NULL";
        public static string GetPatientIds => "SELECT Id FROM Patients WHERE MergedPatientId IS NULL";

        /// <summary>
        /// The anchor takes log rows whose document belongs to a prescription of the patient's
        /// treatments; the recursive part adds child logs that inherit the anchor's PrescriptionId
        /// and State. MAXRECURSION 1 allows one child level, and SQL Server stops the statement
        /// with an error if a deeper level exists. The LEFT JOIN keeps logs with no document,
        /// giving null data columns.
        /// </summary>
        public static string ExportPrescriptionMessagesToMessageLogsQuery => $@"WITH x AS ( SELECT ml.Id, ml.ParentId ,ml.MessageId, ml.MessageType, ml.MessageGenDate, ml.MessageDocumentId, Created, pm.PrescriptionId, ml.State FROM (SELECT MessageDocumentId, PrescriptionId FROM PrescriptionMessages WHERE PrescriptionId IN (SELECT Id FROM Prescriptions WHERE TreatmentId IN (SELECT Id FROM Treatments WHERE PatientId = @patientId))) pm INNER JOIN dbo.MessageLogs ml on pm.MessageDocumentId = ml.MessageDocumentId UNION ALL SELECT m.Id, m.ParentId, m.MessageId, m.MessageType, m.MessageGenDate, m.MessageDocumentId, m.Created, x.PrescriptionId, x.State FROM x INNER JOIN dbo.MessageLogs AS m ON m.ParentId = x.Id)
SELECT x.MessageId MsgId, x.MessageType MsgType, x.MessageGenDate, d.Id DocumentId, x.Created, d.Compression, d.DataCompressed, d.DataUncompressed, x.PrescriptionId, x.Id, x.ParentId, x.State FROM x LEFT JOIN dbo.Documents d on d.id = x.MessageDocumentId OPTION (MAXRECURSION 1)";

        /// <summary>
        /// Roots must have a document and a PatientFnr above '0' in string order that matches one
        /// of the patient's identities; children must also have a document. PrescriptionId comes
        /// from matching MessageId to ReseptRfId, so a log matching several prescriptions appears
        /// once per match.
        /// </summary>
        public static string ExportMessageLogMessagesQuery => $@"WITH x AS (SELECT Id, ParentId ,MessageId, MessageType, MessageGenDate, MessageDocumentId, Created, [State] FROM dbo.MessageLogs WHERE ParentId IS NULL AND MessageDocumentId IS NOT NULL AND PatientFnr > '0' AND PatientFnr in (SELECT DISTINCT IdentityValue FROM PatientIdents WHERE patientId = @patientId) UNION ALL SELECT m.Id, m.ParentId, m.MessageId, m.MessageType, m.MessageGenDate, m.MessageDocumentId, m.Created, m.State FROM x INNER JOIN dbo.MessageLogs AS m ON m.ParentId = x.Id WHERE m.MessageDocumentId IS NOT NULL)
SELECT x.MessageId MsgId, x.MessageType MsgType, x.MessageGenDate, d.Id DocumentId, x.Created, d.Compression, d.DataCompressed, d.DataUncompressed, p.Id PrescriptionId, x.Id, x.ParentId, x.State FROM x LEFT JOIN dbo.Documents d on d.id = x.MessageDocumentId LEFT JOIN dbo.Prescriptions p on x.MessageId = p.ReseptRfId OPTION (MAXRECURSION 1)
 ";

        /// <summary>
        /// The review date is returned as GenDate; reviews without an M251 document still return,
        /// with null document columns.
        /// </summary>
        public static string ExportMedicationReviewMessagesQuery => $@"SELECT d.Id DocumentId, r.ReviewDate GenDate, d.Compression, d.DataCompressed, d.DataUncompressed FROM MedicationReviews r LEFT JOIN Documents d ON r.M251DocumentId = d.Id WHERE r.PatientId = @patientId";

        /// <summary>
        /// IsMessage is 1 only for active eRp or iRp versions. State is 'Failed' for states 6 or 8,
        /// 'Successful' for 3 or 4, and empty otherwise. Inner joins drop versions without a
        /// document, and ordering puts message rows first.
        /// </summary>
        public static string ExportTreatmentMessagesQuery => $@"SELECT CAST(CASE WHEN v.IsActive = '1' AND (v.PrescriptionType = 'eRp' OR v.PrescriptionType = 'iRp') THEN 1 ELSE 0 END AS BIT) AS IsMessage, p.MsgId, v.Created GenDate, v.DocumentId, d.Compression, d.DataCompressed, d.DataUncompressed, p.id PrescriptionId, CASE WHEN v.CurrentState = 6 OR v.CurrentState = 8 THEN 'Failed' WHEN v.CurrentState = 3 OR  v.CurrentState = 4 THEN 'Successful' ELSE '' END AS State FROM (SELECT Id, ReseptRfId MsgId FROM Prescriptions WHERE TreatmentId IN (SELECT Id FROM Treatments WHERE PatientId = @patientId)) p JOIN (SELECT PrescriptionId, M1DocumentId as DocumentId, PrescriptionType, M1RfTechnicalError, Created, IsActive, CurrentState FROM PrescriptionVersions) v ON v.PrescriptionId = p.Id JOIN Documents d ON d.Id = v.DocumentId ORDER BY IsMessage DESC";

        /// <summary>
        /// Only sent applications that have both an M2 document and an M2 message id are exported.
        /// </summary>
        public static string ExportHelfoApplicationsQuery =>
            $@"SELECT m2.MsgId, m2.GenDate, d.Id DocumentId, d.Compression, d.DataCompressed, d.DataUncompressed FROM (SELECT M2MessageId MsgId, M2DocumentId M2DocumentId, Sent GenDate FROM HelfoApplications WHERE PatientId = @patientId AND M2DocumentId IS NOT NULL AND M2MessageId IS NOT NULL) m2 JOIN (SELECT Id, Compression, DataCompressed, DataUncompressed FROM Documents) d on d.Id = m2.M2DocumentId";

        /// <summary>
        /// Root logs are those whose document is an M12 reply to one of the patient's applications,
        /// plus one level of child logs; the same MAXRECURSION limit applies.
        /// </summary>
        public static string ExportHelfoApplicationRepliesQuery =>
            $@"WITH x AS (SELECT Id, ParentId, MessageId MsgId, MessageType MsgType, MessageGenDate, Created, MessageDocumentId FROM MessageLogs WHERE ParentId IS NULL AND MessageDocumentId in (SELECT M12DocumentId DocumentId FROM HelfoApplicationReplies WHERE M12DocumentId IS NOT NULL AND ApplicationId in (SELECT Id FROM HelfoApplications WHERE PatientId = @patientId AND M2DocumentId IS NOT NULL AND M2MessageId IS NOT NULL)) UNION ALL SELECT m.Id, m.ParentId, m.MessageId, m.MessageType, m.MessageGenDate, m.Created, m.MessageDocumentId FROM x INNER JOIN dbo.MessageLogs AS m ON m.ParentId = x.Id)
SELECT x.MsgId, x.MsgType, x.MessageGenDate, d.Id DocumentId, x.Created, d.Compression, d.DataCompressed, d.DataUncompressed FROM x LEFT JOIN dbo.Documents d on d.id = x.MessageDocumentId OPTION (MAXRECURSION 1)";

        /// <summary>
        /// Returns prescription messages whose document has no MessageLogs row, found by the LEFT
        /// JOIN and mLogId IS NULL; the document id is also used as MsgId and Received as Created.
        /// </summary>
        public static string ExportPrescriptionMessagesQuery =>
            $@"SELECT m.MsgType, m.PrescriptionId, d.Id as MsgId, d.Id DocumentId, d.Compression, d.DataCompressed, d.DataUncompressed, m.Received Created FROM (SELECT MsgType, DocumentId, PrescriptionId, Received FROM (SELECT pm.MessageType MsgType, pm.MessageDocumentId DocumentId, pm.PrescriptionId, pm.Received, ml.Id mLogId FROM (SELECT MessageType, MessageDocumentId, PrescriptionId, Received FROM PrescriptionMessages WHERE PrescriptionId in (SELECT Id FROM Prescriptions WHERE TreatmentId IN (SELECT Id FROM Treatments WHERE PatientId = @patientId))) pm LEFT OUTER JOIN MessageLogs ml ON ml.MessageDocumentId = pm.MessageDocumentId) pLog WHERE pLog.mLogId IS NULL) m JOIN Documents d ON d.Id = m.DocumentId";

        /// <summary>
        /// Type 1 maps to ERM251, 2 to ERM252 and any other value to ERM253. IsNull gives a null
        /// MsgId a placeholder text so the row is tested against MessageLogs instead of being
        /// dropped as unknown. Grouping keeps one row per message, type and document, with the
        /// latest timestamp as Created.
        /// </summary>
        public static string ExportM25MessagesQuery => $@"SELECT m25.MsgId, m25.MsgType, m25.Created, m25.DocumentId, d.Compression, d.DataCompressed, d.DataUncompressed FROM (SELECT MsgId, CASE WHEN Type = '1' THEN 'ERM251' WHEN Type = '2' THEN 'ERM252' ELSE 'ERM253' END AS MsgType, DocumentId, MAX(Timestamp) Created FROM M25Messages WHERE PatientId = @patientId AND DocumentId IS NOT NULL AND (IsNull(MsgId, 'Not in MessageLog') NOT IN (SELECT MessageId FROM MessageLogs)) GROUP BY MsgId, Type, DocumentId) m25 JOIN Documents d ON m25.DocumentId = d.Id";

        public static string GetPatientsDeliveryRequestsComments => $@"SELECT IsDefault, Comment FROM PatientDeliveryRequestComments WHERE PatientId = @patientId";

        public static String GetUserIds => "SELECT Id FROM Users";
        public static String GetInstitutionIds => "SELECT Id FROM InstitutionConfiguration";
        /// <summary>
        /// A NULL IsDeleted counts as not deleted.
        /// </summary>
        public static String GetPrescriptionTemplateIds => "SELECT Id FROM PrescriptionTemplates WHERE IsDeleted IS NULL OR IsDeleted = 0";
        public static String GetProtocolIds => "SELECT Id FROM PrescriptionProtocols";
        public static String GetPreparationIds => "SELECT Id FROM Preparations";
        public static String GetLocalMedicationsIds => "SELECT Id FROM FreetextMedications WHERE [Group] != 'K'";
        /// <summary>
        /// Group 'K' rows are listed here; the query above takes every other group.
        /// </summary>
        public static String GetLocalKosttilskuddIds => "SELECT Id FROM FreetextMedications WHERE [Group] = 'K'";
        public static String GetInboxMessages => "SELECT DocumentId, Id, UserId, SubjectText, SubjectId, PatientId, PrescriptionId, Sender, Sent FROM UserMailMessages WHERE IsUnread = 1 AND SubjectId NOT IN (12, 19)";
        public static String GetReportCount => @"SELECT COUNT(1) as total FROM Reports WHERE Saved='1' AND Status='1'";
        public static String GetReportIds => @"SELECT Id, UserId, ReportRowInfo, InstitutionId FROM Reports WHERE Saved='1' AND Status='1'";

        /// <summary>
        /// AND binds tighter than OR, so a row qualifies when it is a current FNR or when it is a
        /// DNR of any currency. Grouping by value and patient first means the HAVING keeps identity
        /// values held by more than one patient.
        /// </summary>
        public static string GetDuplicatePatients => @"SELECT IdentityValue as Id FROM (SELECT pat.IdentityValue, pat.PatientId FROM PatientIdents pat WHERE pat.IsCurrent = 1 AND pat.IdentityType = 'FNR' OR pat.IdentityType = 'DNR' GROUP BY IdentityValue, pat.PatientId) AS idents GROUP BY IdentityValue HAVING COUNT(1) > 1";

        /// <summary>
        /// Counts, per patient, head-of-chain prescriptions whose active version is a draft,
        /// proposed to stop, a draft recall or in state 1. NOLOCK reads without shared locks, so
        /// counts can include uncommitted changes.
        /// </summary>
        public static String GetNumberOfDrafts => @"SELECT PatientId, COUNT(1) as TotalDraftNo FROM Treatments t WITH (NOLOCK) JOIN Prescriptions p WITH (NOLOCK) ON t.Id = p.TreatmentId JOIN PrescriptionVersions pv WITH (NOLOCK) ON p.Id = pv.PrescriptionId WHERE p.IsHeadOfHistoryChain = 1 AND pv.IsActive = 1 AND (pv.CurrentDraftState IS NOT NULL OR  pv.IsProposedToSeponate = 1 OR  pv.IsDraftRecall = 1 OR pv.CurrentState = 1) GROUP BY PatientId ";

        /// <summary>
        /// Applies the same draft filter as the count above to one patient and returns the
        /// prescription ids.
        /// </summary>
        public static String GetDraftsIdsForPatient => @"SELECT p.Id FROM Treatments t WITH (NOLOCK) JOIN Prescriptions p WITH (NOLOCK) ON t.Id = p.TreatmentId JOIN PrescriptionVersions pv WITH (NOLOCK) ON p.Id = pv.PrescriptionId WHERE t.PatientId = @patientId AND p.IsHeadOfHistoryChain = 1 AND pv.IsActive = 1 AND (pv.CurrentDraftState IS NOT NULL OR  pv.IsProposedToSeponate = 1 OR  pv.IsDraftRecall = 1 OR pv.CurrentState = 1) AND t.PatientId = @patientId";
        /// <summary>
        /// Lists message logs tied to a patient's prescription with a non-empty PatientFnr where
        /// that patient has no FNR identity; the RIGHT JOIN keeps such logs and IdentityValue IS
        /// NULL selects them.
        /// </summary>
        public static String CheckDuplicateMessageLogs => @"SELECT x.Id, x.PatientId FROM PatientIdents patIdent RIGHT JOIN(SELECT ml.Id, t.PatientId, ml.PatientFnr FROM PrescriptionMessages pm JOIN Prescriptions p ON pm.PrescriptionId = p.Id JOIN Treatments t ON p.TreatmentId = t.Id JOIN MessageLogs ml ON ml.MessageDocumentId = pm.MessageDocumentId WHERE ml.PatientFnr IS NOT NULL AND ml.PatientFnr != '') x ON x.PatientId = patIdent.PatientId AND patIdent.IdentityType = 'FNR' WHERE IdentityValue IS NULL";
    }
}
