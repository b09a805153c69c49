/*
 * Stores and reads dynamic report records through LINQ to SQL, opening a new data context for each
 * call. Insert creates a record with a fresh sequential id and the creation time. DocumentCreated
 * then marks it Ready, with a stored XML document and a serialized row-number-to-id map, or
 * DocumentFailed marks it Failed with an error message. Persist flags a Ready report as saved, and
 * DeleteUnsaved removes only unsaved ones. GetReport and GetGeneratedReports turn records back
 * into ReportInfo objects, looking up user names and institutions through the injected
 * repositories. The row map is kept as DataContractSerializer XML text in the record's
 * ReportRowInfo column.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Data.Linq;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Runtime.Serialization;
    using System.Xml.Linq;
    using VALMEBEX.Common.ClientServerApi.DynamicReports;
    using FM.Common.ClientServerApi.DynamicReports;
    using VALMEBEX.Common.DataModel;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Reporting;
    using VALMEBEX.Common.Utilities;
    using FM.Common.Utilities;
    using FM.Core.AppServer.DynamicReports;
    using FM.Core.Repositories.Impl;
    using ReportEntity = FM.Core.Repositories.Impl.ReportEntity;
    using System.Collections.ObjectModel;

    public class DynamicReportsRepository : IDynamicReportsRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly FM.Common.Framework.IClock clock;
        private readonly IUserInformation userInformation;
        private readonly IDocumentRepository documentRepository;
        private readonly IUserRepository userRepository;
        private readonly IConvertReportParameters reportParametersConverter;
        private readonly IInstitutionInformation institutionInformation;
        private readonly IInstitutionRepository institutionRepository;

        public DynamicReportsRepository(
            IDataContextProvider dataContextProvider,
            FM.Common.Framework.IClock clock,
            IUserInformation userInformation,
            IDocumentRepository documentRepository,
            IUserRepository userRepository,
            IConvertReportParameters reportParametersConverter,
            IInstitutionInformation institutionInformation,
            IInstitutionRepository institutionRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
            this.userInformation = userInformation;
            this.documentRepository = documentRepository;
            this.userRepository = userRepository;
            this.reportParametersConverter = reportParametersConverter;
            this.institutionInformation = institutionInformation;
            this.institutionRepository = institutionRepository;
        }

        /// <summary>
        /// Changes the caller's ReportInfo in place and returns the same instance. It sets ReportId
        /// and CreatedDate before the insert, then fills in the user name, institution and
        /// predefined report fields after SubmitChanges. The predefined report values come through
        /// the entity's PredefinedReportEntity association while the context is still open, so
        /// PredefinedReportId in the parameters decides which report name and header info are
        /// returned.
        /// </summary>
        public ReportInfo Insert(ReportInfo info)
        {
            using (var context = this.dataContextProvider.GetNewDataContext())
            {
                info.ReportId = SequentialGuid.NewGuid();
                info.CreatedDate = clock.Now;

                // When there is no current institution, the record gets a null InstitutionId and
                // the returned info gets a null Institution.
                var institution = institutionInformation.GetCurrentInstitution();

                var entity = new ReportEntity
                {
                    CreatedDate = info.CreatedDate, 
                    Id = info.ReportId,
                    PatientId = info.PatientId, 
                    Query = info.Query,
                    Status = (short)info.Status, 
                    Title = info.Parameters.ReportTitle, 
                    PredefinedReportId = info.Parameters.TypeId,
                    UserId = userInformation.UserId,
                    InstitutionId = institution?.InstitutionId
                };

                context.ReportEntities.InsertOnSubmit(entity);
                context.SubmitChanges();

                // The user is looked up by the UserId just stored, which is the current user from
                // userInformation.
                info.UserName = this.userRepository.GetUserByUserId(entity.UserId).FullName;
                info.CreatedDate = entity.CreatedDate;
                info.Institution = institution;
                info.ReportName = entity.PredefinedReportEntity.ReportName;
                info.ExtraHeaderInfo = entity.PredefinedReportEntity.ExtraHeaderInfo;
                info.ConsiderExcludedPatients = entity.PredefinedReportEntity.ConsiderExcludedPatients.GetValueOrDefault(false);
            }

            return info;
        }

        /// <summary>
        /// Matches only a record whose Saved flag is false. A saved report or an unknown id leaves
        /// the database untouched and returns false.
        /// </summary>
        public bool DeleteUnsaved(Guid reportId)
        {
            bool deleted = false; 
            using (var context = this.dataContextProvider.GetNewDataContext())
            {
                var report = context.ReportEntities.Where(r => r.Id == reportId && !r.Saved).FirstOrDefault();
                
                if (report != null)
                {
                    // The linked document row is queued for deletion together with the report, so
                    // one SubmitChanges removes both. A DocumentId that points at no row just
                    // skips that part.
                    if (report.DocumentId.HasValue)
                    {
                        var document = context.DocumentEntities.FirstOrDefault(x => x.Id == report.DocumentId);
                        if (document != null)
                        {
                            context.DocumentEntities.DeleteOnSubmit(document);
                        }
                    }

                    context.ReportEntities.DeleteOnSubmit(report);
                    context.SubmitChanges();
                    deleted = true;
                }
            }

            return deleted;      
        }

        /// <summary>
        /// Called when generation succeeds. It stores the XML through the document repository under
        /// the type "DynamicReport" and links the returned id. It sets Status to Ready, stamps
        /// EndDate and overwrites Query with the one actually run. It returns false, and stores
        /// nothing, when no record has this id.
        /// </summary>
        public bool DocumentCreated(Guid reportId, string query, XElement document, Dictionary<int, Guid> reportRowsInfo)
        {
            bool updated = false;

            var context = this.dataContextProvider.GetNewDataContext();

            var report = context.ReportEntities.Where(r => r.Id == reportId).FirstOrDefault();

            if (report != null)
            {
                report.DocumentId = this.documentRepository.StoreDocument(document.ToString(), "DynamicReport");
                report.Status = (short)ReportStatus.Ready;
                report.EndDate = clock.Now;
                report.Query = query;

                // A null map is stored as an empty dictionary, so a finished report always has
                // non-empty ReportRowInfo text.
                report.ReportRowInfo = SerializeReportRowsInfo(reportRowsInfo);

                context.SubmitChanges();
                updated = true;
            }

            return updated;
        }

        /// <summary>
        /// Counterpart of DocumentCreated for a failed run. It records the error text and query and
        /// sets Status to Failed, leaving DocumentId and EndDate as they were. It returns false for
        /// an unknown id.
        /// </summary>
        public bool DocumentFailed(Guid reportId, string query, string errorMessage)
        {
            bool updated = false;

            var context = this.dataContextProvider.GetNewDataContext();
            var report = context.ReportEntities.Where(r => r.Id == reportId).FirstOrDefault();

            if (report != null)
            {
                report.ErrorMessage = errorMessage;
                report.Status = (short)ReportStatus.Failed;
                report.Query = query;

                context.SubmitChanges();
                updated = true;
            }

            return updated;
        }

        /// <summary>
        /// A lightweight check that reads only status and error text, without loading the document.
        /// An unknown id throws ArgumentException instead of returning null.
        /// </summary>
        public Tuple<ReportStatus, string> GetReportStatus(Guid reportId)
        {
            using (var context = this.dataContextProvider.GetNewDataContext())
            {
                var report = context.ReportEntities.Where(r => r.Id == reportId).FirstOrDefault();

                if (report == null)
                {
                    throw new ArgumentException($"Report with id [{reportId}] was not found.");
                }

                return new Tuple<ReportStatus, string>((ReportStatus)report.Status, report.ErrorMessage);
            }
        }

        /// <summary>
        /// Rebuilds the full ReportInfo, including the stored document, deserialized row map and
        /// report parameters. An unknown id throws ArgumentException. Without a DocumentId the
        /// Report is null, and the parameters are built from that null report.
        /// </summary>
        public ReportInfo GetReport(Guid reportId)
        {
            using (var context = this.dataContextProvider.GetNewDataContext())
            {
                var report = context.ReportEntities.Where(r => r.Id == reportId).FirstOrDefault();

                if (report == null)
                {
                    throw new ArgumentException($"Report with id [{reportId}] was not found.");
                }

                // LoadByDocumentId returns a tuple whose second item is the deserialized Report
                // used for both Report and Parameters below.
                var document = report.DocumentId.HasValue ? this.documentRepository.LoadByDocumentId<Report>(report.DocumentId.Value) : null;
                
                var institution = report.InstitutionId.HasValue
                    ? this.institutionRepository.GetInstitutionById(report.InstitutionId.Value)
                    : null;

                // A record with no predefined report gets null ReportName and ExtraHeaderInfo and
                // false for ConsiderExcludedPatients. A record that was never completed gets a
                // null ReportRowInfo.
                return new ReportInfo
                {
                    Status = (ReportStatus)report.Status,
                    ErrorMessage = report.ErrorMessage,
                    PatientId = report.PatientId,
                    ReportTitle = report.Title,
                    Query = report.Query,
                    ReportId = report.Id,
                    Report = document?.Item2,
                    CreatedDate = report.CreatedDate,
                    ReportRowInfo = DeserializeReportRowsInfo(report.ReportRowInfo),
                    Parameters = CreateReportParameters(document?.Item2, report.PredefinedReportEntity),
                    Saved = report.Saved,
                    UserName = this.userRepository.GetUserByUserId(report.UserId).FullName,
                    Institution = institution,
                    ReportName = report.PredefinedReportEntity?.ReportName,
                    ExtraHeaderInfo = report.PredefinedReportEntity?.ExtraHeaderInfo,
                    ConsiderExcludedPatients = report.PredefinedReportEntity?.ConsiderExcludedPatients ?? false
                };
            }
        }

        /// <summary>
        /// Lets the converter derive parameters from the stored report, then adds the group header
        /// flag. That flag is false when there is no predefined report or its value is null.
        /// </summary>
        private ReportParameters CreateReportParameters(Report report, PredefinedReportEntity predefinedReport)
        {
            var reportParameters = this.reportParametersConverter.CreateReportParametersFromReport(report);
            reportParameters.IncludeExtraGroupHeaderInfo = predefinedReport?.IncludeExtraGroupHeaderInfo ?? false;
            return reportParameters;
        }

        /// <summary>
        /// Lists saved reports created in the half-open range [generatedFromDate, generatedToDate),
        /// so with 08:00 to 12:00 a report made at 11:59 is included and one at 12:00 is not. A
        /// null or empty userId means all users' reports. Rows are then filtered in memory against
        /// the current user's predefined report privileges.
        /// </summary>
        public IList<ReportInfo> GetGeneratedReports(DateTime generatedFromDate, DateTime generatedToDate, Guid? userId)
        {
            using (var context = this.dataContextProvider.GetNewDataContext())
            {
                var generatedReports = new System.Collections.ObjectModel.ObservableCollection<ReportInfo>();

                // The two queries differ only in the UserId condition; both require Saved, so
                // unsaved reports never appear here.
                var userGeneratedReports = (userId == null || userId == Guid.Empty)
                    ? context.ReportEntities.Where(r => r.CreatedDate >= generatedFromDate && r.CreatedDate < generatedToDate && r.Saved)
                    : context.ReportEntities.Where(r => r.CreatedDate >= generatedFromDate && r.CreatedDate < generatedToDate && r.UserId == userId.Value && r.Saved);

                // Any runs its own query, and the foreach below runs the filtered query again to
                // read the rows.
                if (userGeneratedReports.Any())
                {
                    foreach (ReportEntity reportEntity in userGeneratedReports)
                    {
                        // Reports without a predefined report id are always left out, and so is
                        // every report when the current user or their privilege list is null.
                        if (reportEntity.PredefinedReportId != null)
                        {
                            // Privileges are those of the user making the request, not of the
                            // report's owner, so another user's report shows up only if the caller
                            // may use that predefined report.
                            if (userInformation?.User?.PredefinedReportPrivileges != null &&
                                userInformation.User.PredefinedReportPrivileges
                                    .Contains(reportEntity.PredefinedReportId.Value))
                            {
                                var institution = reportEntity.InstitutionId != null
                                    ? this.institutionRepository.GetInstitutionById(reportEntity.InstitutionId.Value)
                                    : null;
                                // Unlike GetReport, this skips the document, row map and
                                // parameters, so Report, ReportRowInfo and Parameters stay unset
                                // in list entries.
                                var reportInfo = new ReportInfo
                                {
                                    Status = (ReportStatus)reportEntity.Status,
                                    ErrorMessage = reportEntity.ErrorMessage,
                                    PatientId = reportEntity.PatientId,
                                    Query = reportEntity.Query,
                                    ReportId = reportEntity.Id,
                                    CreatedDate = reportEntity.CreatedDate,
                                    UserName = this.userRepository.GetUserByUserId(reportEntity.UserId).FullName,
                                    Saved = reportEntity.Saved,
                                    Institution = institution,
                                    ReportName = reportEntity.PredefinedReportEntity.ReportName,
                                    ExtraHeaderInfo = reportEntity.PredefinedReportEntity.ExtraHeaderInfo,
                                    ReportTitle = reportEntity.Title,
                                    ConsiderExcludedPatients = reportEntity.PredefinedReportEntity.ConsiderExcludedPatients ?? false
                                };
                                generatedReports.Add(reportInfo);
                            }
                        }
                    }
                }
                return generatedReports;
            }
        }

        /// <summary>
        /// Marks a report as saved so DeleteUnsaved no longer removes it and GetGeneratedReports
        /// lists it. A record with no DocumentId throws the same "not found" ArgumentException as a
        /// missing one, and a status other than Ready throws with the stored error text appended.
        /// </summary>
        public void Persist(Guid reportId)
        {
            var context = this.dataContextProvider.GetNewDataContext();
            var report = context.ReportEntities.Where(r => r.Id == reportId).FirstOrDefault();

            if (report == null || report.DocumentId == null)
            {
                throw new ArgumentException($"Report with id [{reportId}] was not found.");
            }

            if (report.Status != (short)ReportStatus.Ready)
            {
                throw new ArgumentException($"Report with id [{reportId}] was not generated succesfully. {report.ErrorMessage}");
            }

            report.Saved = true;
            context.SubmitChanges();
        }

        /// <summary>
        /// Turns the row map into XML text for the ReportRowInfo column, writing a null map as an
        /// empty dictionary.
        /// </summary>
        private string SerializeReportRowsInfo(Dictionary<int,Guid> reportRowsInfo)
        {
            if (reportRowsInfo == null)
            {
                reportRowsInfo = new Dictionary<int, Guid>();
            }

            var dataContractSerializer = new DataContractSerializer(typeof(Dictionary<int,Guid>));
            var stream = new MemoryStream();
            dataContractSerializer.WriteObject(stream, reportRowsInfo);
            var reader = new StreamReader(stream);
            // The stream must be rewound after WriteObject, or ReadToEnd would start at the end
            // and return an empty string.
            stream.Position = 0;
            return reader.ReadToEnd();          
        }

        /// <summary>
        /// Reverses SerializeReportRowsInfo. Null or empty text gives null rather than an empty
        /// dictionary. So a report whose document was never created has null, while a completed
        /// report with no rows has an empty map.
        /// </summary>
        private Dictionary<int,Guid> DeserializeReportRowsInfo(string reportRowsInfo)
        {
            if (!string.IsNullOrEmpty(reportRowsInfo))
            {
                var stringReader = new StringReader(reportRowsInfo);
                var reader = System.Xml.XmlReader.Create(stringReader);

                var dataContractSerializer = new DataContractSerializer(typeof(Dictionary<int,Guid>));

                var dictionary = (Dictionary<int,Guid>)dataContractSerializer.ReadObject(reader);
                return dictionary;
            }

            return null;
        }
    }
}
