/*
 * Exports the reports listed by the database as AES-encrypted XPS files, each with an entry in the
 * export's report list. Start counts the reports, then reads report, user, metadata and
 * institution ids row by row and passes each row to HandleSingleReport. That method loads the
 * report, reserves a numbered subfolder path, and renders the report through an
 * R32DynamicReportViewModel bound to its view. Successful reports are appended to the shared
 * result list, which Start attaches to ExportImport.Rapporter at the end. A failure in one report
 * is logged and that report is skipped, while the export continues.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.Xml;
using FM.Common;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.DataModel.Reporting;
using VALMEBEX.DataExporter.Components.Reporting;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.DataExporter.Components;
using FM.DataExporter.Components.Reporting;
using FM.DataExporter.Framework;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;
using Row = FM.Common.DataModel.Reporting.Row;

namespace FM.DataExporter.ExportLogic
{
    public class ReportsPrintoutExport : IReportsPrintoutExport
    {
        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IExportLog exportLog;
        private readonly IDynamicReportsRepository reportsRepository;
        private readonly IClock clock;
        private readonly IEncryptionKeys encryptionKeys;

        /// <summary>
        /// Counters for the current run; Start resets all but folderCount, and progress messages
        /// show numberOfProcessedReports against totalReports.
        /// </summary>
        int totalReports;
        int numberOfProcessedReports;
        /// <summary>
        /// The default stays in effect unless the MaxNumberOfPatientsPerFolder app setting parses
        /// as an integer.
        /// </summary>
        int maxNumberOfReportsPerFolder = 16000;
        int reportsInFolder;
        int folderCount;
        /// <summary>
        /// Guards reportsInFolder and folderCount, and the directory creation, in
        /// GeneratePrintoutPath.
        /// </summary>
        object lockFolder;
        string exportPath;

        /// <summary>
        /// Entries for successfully written reports. It is created by Start only when the id query
        /// returns rows, and HandleSingleReport adds to it.
        /// </summary>
        private IList<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.RapporterLocalType.RapportLocalType> result;

        public ReportsPrintoutExport(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog, IDynamicReportsRepository reportsRepository, IClock clock, IEncryptionKeys encryptionKeys)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
            this.reportsRepository = reportsRepository;
            this.clock = clock;
            this.encryptionKeys = encryptionKeys;
        }

        public ExportImport Start(string path, ExportImport exportImport)
        {
            exportPath = path;
            lockFolder = new object();
            totalReports = numberOfProcessedReports = reportsInFolder = 0;
            int c;
            // A missing or non-numeric setting leaves the current limit unchanged; for example,
            // "500" sets the limit to 500.
            if (int.TryParse(System.Configuration.ConfigurationManager.AppSettings.Get("MaxNumberOfPatientsPerFolder"), out c))
            {
                maxNumberOfReportsPerFolder = c;
            }

            var connectionString = this.databaseConfiguration.DatabaseConnectionString;
            //How many ids do we need to export?
            using (SqlConnection dbConnection = new SqlConnection(connectionString))
            using (SqlCommand command = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetReportCount, dbConnection, databaseConfiguration.CommandTimeout))
            {
                // A freshly constructed SqlConnection is closed, so Open runs here.
                if(dbConnection.State != System.Data.ConnectionState.Open)
                {
                    dbConnection.Open();
                }

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // The count query is read as a "total" column; if several rows come
                            // back, the last one wins. A value that isn't an integer makes
                            // int.Parse throw, and that exception leaves Start.
                            totalReports = int.Parse(reader["total"].ToString());
                        }
                    }
                }
            }
            exportLog.Log($"Counted {totalReports} reports to export");
            // With zero reports the id query is skipped, and the passed exportImport is returned
            // unchanged, even if it is null.
            if (totalReports > 0)
            {
                //Export the generated ids
                using (SqlConnection dbConnection = new SqlConnection(connectionString))
                using (SqlCommand command = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetReportIds, dbConnection, databaseConfiguration.CommandTimeout))
                {
                    if (dbConnection.State != System.Data.ConnectionState.Open)
                    {
                        dbConnection.Open();
                    }

                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            result = new List<dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.RapporterLocalType.RapportLocalType>();

                            while (reader.Read())
                            {
                                var reportId = reader.GetGuid(0);
                                var userId = reader.GetGuid(1);
                                // Metadata and institution may be DB nulls; both map to null and
                                // yield null fields in the entry.
                                string reportRowMetadata = reader.IsDBNull(2) ? null : reader.GetString(2);

                                Guid? institutionId = reader.IsDBNull(3) ? (Guid?)null : reader.GetGuid(3);
                                // Only reports that were actually written count toward progress;
                                // for example, with 10 reports and one failure the last message
                                // reads 9 / 10.
                                if (HandleSingleReport(reportId, userId, reportRowMetadata, institutionId))
                                {
                                    ++numberOfProcessedReports;
                                    ReportProgress.Report($"Rapport {numberOfProcessedReports} / {totalReports}");
                                }
                            }
                        }
                    }
                }
                if(exportImport == null)
                {
                    exportImport = new ExportImport();
                }

                // Replaces any existing Rapporter; null when nothing was written.
                exportImport.Rapporter = (result != null && result.Count > 0)
                                       ? new dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.ExportImport.RapporterLocalType { Rapport = result }
                                       : null;
            }
            exportLog.Log($"No more report ids to produce.");

            return exportImport;
        }

        /// <summary>
        /// Returns a path relative to exportPath, without extension, and creates the folder. With a
        /// limit of 2, the first two reports go to Reports0. The third raises reportsInFolder to 3,
        /// which exceeds 2, so folderCount becomes 1 and the count restarts at 1 in Reports1.
        /// </summary>
        private string GeneratePrintoutPath(Guid reportId)
        {
            lock (lockFolder)
            {
                ++reportsInFolder;
                if (reportsInFolder > maxNumberOfReportsPerFolder)
                {
                    ++folderCount;
                    reportsInFolder = 1;
                }
                if (!Directory.Exists($"{exportPath}\\Reports{folderCount}"))
                {
                    Directory.CreateDirectory($"{exportPath}\\Reports{folderCount}");
                }
                return $"Reports{folderCount}\\{reportId}";
            }
        }

        /// <summary>
        /// Returns true only when the file was written and its entry added. The entry is added to
        /// result, so Start must have created that list first. Any exception, including an
        /// AggregateException from PrintReport, is logged with the report id, and false is
        /// returned.
        /// </summary>
        public bool HandleSingleReport(Guid reportId, Guid userId, string reportRowMetadata, Guid? institutionId)
        {
            bool printed = false;
            // Logged before the exception so the failing report id precedes the stack trace.
            string context = $"{Environment.NewLine}Started with report with id: {reportId}";
            try
            {
                // Called inside the try, so a repository failure here is logged and the export
                // continues with the next report.
                ReportInfo reportInfo = reportsRepository.GetReport(reportId);
                var partialPath = GeneratePrintoutPath(reportId);
                // The file is written with the ".xps" extension, matching the path the entry
                // below records.
                if (PrintCurrentReport($"{exportPath}\\{partialPath}.xps", reportInfo, false))
                {
                    printed = true;
                    // The patient id is parsed inside this initializer, after the file is written.
                    // If parsing throws, this report gets a file but no entry and isn't counted.
                    result.Add(new ExportImport.RapporterLocalType.RapportLocalType
                    {
                        Id = reportId.ToString(),
                        Titel = reportInfo.ReportTitle,
                        BrukerId = userId.ToString(),
                        PasientId = ExtractPatientIdFromMetadata(reportRowMetadata),
                        InstitusjonsId = institutionId.HasValue ? institutionId.GetValueOrDefault().ToString() : null,
                        Tidspunkt = reportInfo.CreatedDate,
                        RapportFil = $"{partialPath}.xps",
                    });
                }
            }
            catch(Exception ex)
            {
                ReportProgress.ReportError();
                exportLog.Log($"{context}");
                exportLog.Log($"{ex}");
            }
            return printed;
        }

        /// <summary>
        /// The metadata is a DataContract-serialized Dictionary&lt;int, Guid&gt;. A patient id is
        /// returned only when all its values are the same Guid. For example, {0:A, 1:A} gives A,
        /// while {0:A, 1:B} gives null and an empty dictionary gives null. Malformed XML makes
        /// ReadObject throw to the caller.
        /// </summary>
        private string ExtractPatientIdFromMetadata(string reportRowMetadata)
        {
            if (string.IsNullOrWhiteSpace(reportRowMetadata))
            {
                return null;
            }
            using (var stringReader = new StringReader(reportRowMetadata))
            using (var reader = XmlReader.Create(stringReader))
            {
                var serializer = new DataContractSerializer(typeof(Dictionary<int, Guid>));
                var parsedMetadata = (Dictionary<int, Guid>)serializer.ReadObject(reader);
                var distincts = parsedMetadata?.Values.Distinct();
                if (distincts?.Count() != 1)
                {
                    return null;
                }
                return distincts.First().ToString();
            }
        }

        /// <summary>
        /// Carries the original failure as its inner exception and copies that exception's message;
        /// PrintReport wraps it in an AggregateException.
        /// </summary>
        public class PrintingFailedException : Exception
        {
            public PrintingFailedException(string message) : base(message) { }

            public PrintingFailedException(Exception innerException) : base(innerException.Message, innerException) { }
        }

        /// <summary>
        /// Returns false without writing a file when the report, its Report or its Data is null.
        /// With no groups, a single placeholder group with no rows is printed. The group list is
        /// copied, but the Group objects are shared, so removeRows also clears the rows of the
        /// report's own groups.
        /// </summary>
        private bool PrintCurrentReport(string printPath, ReportInfo report, bool removeRows)
        {
            var result = false;
            if (report?.Report?.Data != null)
            {
                List<Group> groups = new List<Group>
                {
                    new Group { Id = "Group_1", Heading = "Tom rapport", Rows = new List<Row>() }
                };
                if (report.Report.Data.Groups?.Count > 0)
                {
                    groups = new List<Group>(report.Report.Data.Groups);
                    if (removeRows)
                    {
                        foreach (var group in groups)
                        {
                            group.Rows = new List<Row>();
                        }
                    }
                }
                report.Groups = groups;
                // Overwrites the printing date and the print reason on the loaded report object,
                // so the header built in the Report setter shows them.
                report.PrintingDate = clock.Now;
                report.FreeTextPrintReason = "FM data eksport";

                var reviewModel = new R32DynamicReportViewModel();
                // Binding comes before setting Report, so the model's Document is already taken
                // from the view when the report data arrives.
                BindViewAndModel(reviewModel);
                reviewModel.Report = report;
                result = PrintReport(printPath, reviewModel.Document.DocumentPaginator, true /*IsLandScape*/);
            }
            return result;
        }

        /// <summary>
        /// Renders into an in-memory XPS package first, then copies those bytes through an AES
        /// encryption stream into the file, and an existing file is overwritten. The inner using
        /// block must close before the stream is rewound, so that the package has written its
        /// contents to the stream. Any failure is rethrown as an AggregateException whose message
        /// lists the numbered steps reached, such as "0 GetPrintTicket".
        /// </summary>
        bool PrintReport(string printPath, DocumentPaginator paginator, bool landscape = false)
        {
            var diagMessages = new List<string>(25);
            try
            {
                diagMessages.Add($"GetPrintTicket");
                diagMessages.Add($"PrintTicket gotten");
                diagMessages.Add($"Initializing xps writer for path {printPath}");
                using (var tempDocStream = new MemoryStream())
                {
                    using (var writePackage = Package.Open(tempDocStream, FileMode.OpenOrCreate))
                    using (var document = new XpsDocument(writePackage))
                    {
                        XpsDocumentWriter xpsWriterOut = XpsDocument.CreateXpsDocumentWriter(document);
                        diagMessages.Add($"PrintDocument");
                        xpsWriterOut.Write(paginator);
                    }
                    tempDocStream.Position = 0;
                    using (FileStream fileStream = new FileStream(printPath, System.IO.FileMode.Create))
                    using (var cryptoStream = CryptoManager.PrepareAndReturnAesEncryptionStream(encryptionKeys, fileStream, "xps"))
                    {
                        tempDocStream.CopyTo(cryptoStream);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new AggregateException(
                    string.Join("\n", diagMessages.Select((string msg, int index) => $"{ index } { msg }")),
                    new PrintingFailedException(ex));
            }

            return true;
        }

        /// <summary>
        /// Creates R32DynamicReportView by reflection and makes the model its DataContext. The view
        /// must be a ContentControl whose Content is a ReportContainer with Report set, otherwise
        /// InvalidOperationException is thrown. The OnDocumentChange handler keeps vm.Document
        /// pointing at the container's current document.
        /// </summary>
        private FrameworkElement BindViewAndModel(R32DynamicReportViewModel vm)
        {
            var view = Activator.CreateInstance(Type.GetType(typeof(R32DynamicReportView).FullName, throwOnError: true)) as FrameworkElement;
            var contentControl = view as System.Windows.Controls.ContentControl;
            if (contentControl == null)
            {
                throw new InvalidOperationException(String.Format("The view '{0}' is not a ContentControl.", view.GetType().Name));
            }

            view.DataContext = vm;

            if (vm != null)
            {
                var viewer = contentControl.Content as ReportContainer;
                if (viewer == null)
                {
                    throw new InvalidOperationException(String.Format("Report view '{0}' does not have a ReportContainer instance at the root.", view.GetType().Name));
                }
                if (viewer.Report == null)
                {
                    throw new InvalidOperationException(String.Format("Report view '{0}' does not have a ReportContainer with the Report property set at the root.", view.GetType().Name));
                }
                vm.Document = viewer.Report.Document;
                viewer.Report.OnDocumentChange += (object obj, EventArgs arg) => vm.Document = viewer.Report.Document;
            }

            return view;
        }

    }
}
