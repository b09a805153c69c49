/*
 * Runs a single FEST update from start to end. Start takes a named database lock and creates a log
 * entry, then wraps the logger in DbLogger so that every status write also stores the progress
 * text in that log. It then downloads an M30 document, either in full or incremental since the
 * stored HentetDato. ProcessM30 validates the document and, inside one transaction, applies it and
 * rebuilds links, indexes, interactions and substitution groups, bumps the cache version and mails
 * new Slv warnings. An incremental run keeps downloading and processing while a newer HentetDato
 * appears. The consoleLogger and festUpdateLog fields are replaced on each Start and read by
 * GetProgress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using System.Xml.Linq;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Faults;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using VALMEBEX.Common.Utilities;
using FM.Common.Utilities;
using FM.Core.Businesslogic.InteractionBuilder;
using FM.Core.Businesslogic.LinkBuilders;
using FM.Core.Businesslogic.Medication.SearchIndexing;
using FM.Core.Businesslogic.ProductTree;
using FM.Core.Exceptions;
using FM.Core.Framework;
using FM.Core.MailBox;
using FM.Core.MessageHandlers.M30;
using FM.Core.Repositories;
using FM.Core.Repositories.Cache;
using DataModel = FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Businesslogic.FestUpdates
{
	public class FestUpdateTask : IFestUpdateTask
	{
		public FestUpdateTask(IFestMessageHandler festMessageHandler,
            IFestRepository festRepository, 
            IFestRecordRepository<DataModel.OppfVarselSlv> varselSlvRepository, 
            IFestUpdateLogRepository festLogRepository,
            IMedicationSearchIndexer searchIndexer,
            IProductTreeIndexer productTreeIndexer,
            IWriteM30ToFile writeM30ToFile,
            IConsoleLogger consoleLogger,
            IXDocumentValidator documentValidator,
            IMailSender mailSender,
            IInteractionBuilder interactionBuilder,
            ICacheVersionRepository cacheVersionRepository,
		    IDbLocker dbLocker,
            IPackageSubstitutionGroupBuilder packageSubstitutionGroupBuilder,
            IServerConfiguration serverConfiguration,
            IKortdoseIndexer kortdoseIndexer,
            IOppfVarselSlvEntityLinkBuilder slvLinkBuilder,
            IFestWebService festWebService,
            IValidateLooseM30 looseM30Validator,
            IFestUpdateHandler festUpdateHandler)
		{
			this.festMessageHandler = festMessageHandler;
			this.documentValidator = documentValidator;
			this.mailSender = mailSender;
			this.interactionBuilder = interactionBuilder;
			this.cacheVersionRepository = cacheVersionRepository;
			this.dbLocker = dbLocker;
			this.packageSubstitutionGroupBuilder = packageSubstitutionGroupBuilder;
		    this.serverConfiguration = serverConfiguration;
		    this.kortdoseIndexer = kortdoseIndexer;
		    this.slvLinkBuilder = slvLinkBuilder;
		    this.consoleLogger = consoleLogger;
			this.productTreeIndexer = productTreeIndexer;
			this.writeM30ToFile = writeM30ToFile;
			this.festLogRepository = festLogRepository;
			this.searchIndexer = searchIndexer;
			this.festRepository = festRepository;
			this.varselSlvRepository = varselSlvRepository;
			this.documentValidator = documentValidator;
			this.festWebService = festWebService;
			this.looseM30Validator = looseM30Validator;
			this.festUpdateHandler = festUpdateHandler;


            this.i18N = I18NProperties.Instance;
		}

        public bool Start(FestUpdateTaskParameter parameter) {
            bool successful = false;
            try {
                // If the lock is not obtained, another run is reported and false is returned
                // before any log entry is created.
                if ( !dbLocker.GetLock("VALMEBEX.FestUpdate", 0)) {
                    consoleLogger.WriteFail();
                    consoleLogger.WriteLine(i18N.AppServerFestUpdateAnotherUserStartedUpdate);
                    return false;
                }
                // The log item has to exist before the logger is wrapped, because DbLogger writes
                // its progress text into that item.
                var logGuid = festLogRepository.CreateNewLog(parameter.UserId, null, null, parameter.IsIncrementalUpdate, parameter.IsAutomaticUpdate);
                this.festUpdateLog = this.festLogRepository.GetUpdateLog( logGuid );
                consoleLogger = new DbLogger( this.consoleLogger, this.festLogRepository, this.festUpdateLog );

                consoleLogger.WriteLine(i18N.AppServerFestUpdateStarted(parameter.IsIncrementalUpdate ? i18N.AppServerFestUpdateIncremental : i18N.AppServerFestUpdateFull,
                    parameter.IsAutomaticUpdate ? i18N.AppServerFestUpdateAutomatic : i18N.AppServerFestUpdateManual));

                // Starts out as unsuccessful, so any exit before processing finishes leaves the
                // log marked as failed.
                this.festUpdateLog.WasUpdateSuccessful = successful = false;

                // A full update passes null, which asks for the whole data set; an incremental
                // update passes the last stored HentetDato.
                DateTime? lastDownloadedFestUpdateTime = parameter.IsIncrementalUpdate
                    ? this.festRepository.GetLastHentetDato()
                    : null;

                consoleLogger.WritePadded(i18N.AppServerFestUpdateDownloadUpdate);
                XDocument xDocument = DownloadM30(lastDownloadedFestUpdateTime, parameter.IsIncrementalUpdate);

                // A full update uses only the success flag from ProcessM30; an incremental update
                // goes through the repeat-download loop.
                successful = parameter.IsIncrementalUpdate ? RunIncremetalUpdate(xDocument): ProcessM30(xDocument, parameter.IsIncrementalUpdate).Item1;
            }
            catch (Exception e) 
            {

                consoleLogger.WriteFail();
                string errorMessage; 
                // For web service failures, the message is built from the fault code, then an
                // extra out-of-memory note if the inner exception is OutOfMemoryException, then
                // either the inner exception's message or, when there is no inner exception, the
                // Detail cast to UnexpectedFault.
                if (e is ExternalServiceCommunicationException)
                {
                    var faultException = (ExternalServiceCommunicationException) e;
                    errorMessage = i18N.AppServerFestUpdateErrorWebService(faultException.Detail.FaultCode);
                    if (faultException.InnerException is OutOfMemoryException) {
                        errorMessage += i18N.AppServerFestUpdateErrorOutOfMemory;
                    }
                    errorMessage += faultException.InnerException != null ? faultException.InnerException.Message : ((UnexpectedFault) faultException.Detail).ErrorDetail;
                } else if (Transactions.IsTransactionTimeout(e)) {
                    errorMessage = Transactions.GetTransactionTimeoutMessage(e);
                }
                else 
                {
                    errorMessage = i18N.AppServerFestUpdateErrorUnknown(e);
                }
                // The two leading newlines move the error text off any padded status line that is
                // still open.
                consoleLogger.WriteLine("\n\n" + errorMessage);
                if (festUpdateLog != null)
                {
                    festUpdateLog.WasUpdateSuccessful = false;
                }
            }
            finally {
              // Runs on every path: it releases the lock and stores the final state of the log,
              // including its success flag, whenever a log item exists.
              this.dbLocker.Release();
              if ( this.festUpdateLog != null) {
                this.festLogRepository.UpdateLog(this.festUpdateLog);
              }
            }
            return successful;
        }

	    /// <summary>
	    /// After a successful pass, the code downloads again starting from the HentetDato just
	    /// applied. If the new document has a different HentetDato, that document is processed in a
	    /// recursive call. For example, D1 is processed, the check from D1 returns D2, D2 is
	    /// processed, and the check from D2 returns D2 again, which stops the loop. The loop also
	    /// stops on a null root or a failed pass, and the result of the deepest pass is returned.
	    /// </summary>
	    private bool RunIncremetalUpdate(XDocument xDocument)
	    {
	        var processResult = ProcessM30(xDocument, true);
            if (processResult.Item1)
            {
                this.consoleLogger.WriteLine(i18N.AppServerFestUpdateCheckNewUpdate);
                var updatedDocumentCheck = DownloadM30(processResult.Item2, true);
                var incremental = (DataModel.FEST) updatedDocumentCheck.Root;
                if (incremental != null && incremental.HentetDato != processResult.Item2)
                {
                    consoleLogger.WriteLine(i18N.AppServerFestUpdateNewDownload((incremental.HentetDato.ToShortDateString())));
                    return RunIncremetalUpdate(updatedDocumentCheck);
                }
            }
	        return processResult.Item1;
	    }

        /// <summary>
        /// Returns the success flag and the HentetDato of the document; on a validation failure the
        /// date is null.
        /// </summary>
        private Tuple<bool, DateTime?> ProcessM30(XDocument xDocument, bool isIncremetal)
        {
            bool successful = false;
            var doc = (DataModel.FEST) xDocument.Root;

            // Closes the padded "download" status line that was opened before DownloadM30.
            consoleLogger.WriteDone();

            // In an incremental chain, each processed document overwrites this value, so the log
            // ends up with the newest HentetDato.
            this.festUpdateLog.FestUpdateTime = doc?.HentetDato;

            consoleLogger.WritePadded(i18N.AppServerFestUpdateValidateXml);

            // Incremental documents go through the loose M30 validator and full documents through
            // the strict document validator; Item2 holds the error text that is logged.
            var validationResult = isIncremetal ? looseM30Validator.IsValid(xDocument) : documentValidator.IsValid(xDocument);

            if (!validationResult.Item1)
            {
                consoleLogger.WriteFail();
                consoleLogger.WriteLine(i18N.AppServerFestUpdateErrorXmlValidation(validationResult.Item2));
                return new Tuple<bool, DateTime?>(false, null);
            }

            consoleLogger.WriteDone();


            var sw = new Stopwatch();
            sw.Start();
            // Every repository change below is committed only if scope.Complete is reached; an
            // exception or the null-document branch disposes the scope without completing it,
            // which rolls the changes back.
            using (TransactionScope scope = Transactions.NewTransactionScopeWithMaximumTimeout())
            {
	            if (doc != null)
	            {
	                // Both lists are built before ProcessMessage because they select warnings that
	                // are not yet in the repository, so they have to be checked against the state
	                // before the message is applied.
	                var newSlvWarningIds = GetNewSlvVarselRecordsWithoutRelatedMedications(doc.KatVarselSlv);
	                var neSlvVarselRecords = GetNewSlvVarselRecords(doc.KatVarselSlv);

	                // A false result means nothing new was found; the scope is still completed and
	                // the run still counts as successful.
	                if (festMessageHandler.ProcessMessage(doc, this.consoleLogger, isIncremetal))
	                {
	                    this.slvLinkBuilder.BuildLinks(neSlvVarselRecords, consoleLogger);
	                    kortdoseIndexer.IndexAll(this.consoleLogger);

	                    this.searchIndexer.ReIndex(this.consoleLogger);
	                    // The stored HentetDato is updated inside the transaction, so it only
	                    // moves forward if the whole update commits.
	                    this.festRepository.UpdateLastHentedDato(doc.HentetDato);
	                    this.productTreeIndexer.ReIndex(this.consoleLogger);
	                    this.interactionBuilder.Rebuild(this.consoleLogger);
	                    this.packageSubstitutionGroupBuilder.Rebuild(this.consoleLogger);
	                    consoleLogger.WritePadded(i18N.AppServerFestUpdateDbVersionUpdate);

	                    this.cacheVersionRepository.UpdateFestDataCacheVersion();
	                    consoleLogger.WriteDone();

	                    consoleLogger.WritePadded(i18N.AppServerFestUpdateSendAlerts);
	                    SendMailForNewSlvWarnings(newSlvWarningIds);
	                    consoleLogger.WriteDone();

	                    // Only a full update clears the force-full-update setting.
	                    if (!isIncremetal) {
	                        festUpdateHandler.DisableFullFestUpdateRequirement();
	                    }
	                }
	                else
	                {
	                    consoleLogger.WriteLine(i18N.AppServerFestUpdateNoUpdateWasFound);
	                }
	                sw.Stop();
	                // Seconds are formatted with "####.0", for example 123.45 gives "123.5".
	                consoleLogger.WriteLine(i18N.AppServerFestUpdateCompleted(sw.Elapsed.TotalSeconds.ToString("####.0")));
	                scope.Complete();
	                this.festUpdateLog.WasUpdateSuccessful = successful = true;
	            }
	            else
	            {
	                // A null root ends the run without completing the scope, and the run is
	                // reported as unsuccessful.
	                consoleLogger.WriteLine(i18N.AppServerFestUpdateEmptyXml);
	                this.festUpdateLog.WasUpdateSuccessful = false;
	            }
	        }

            return new Tuple<bool, DateTime?>(successful, doc?.HentetDato);
        }

        /// <summary>
        /// Any exception from the primary URL is logged and the download is tried once against the
        /// secondary URL; an exception from the secondary reaches Start's catch. If the secondary
        /// URL is an empty string, m30 stays null, and null is what gets saved and returned.
        /// </summary>
        private XDocument DownloadM30(DateTime? lastUpdated, bool isIncremetal)
        {
            XDocument m30 = null;
            
            try
            {
                m30 = this.festWebService.ProcessM30(lastUpdated, serverConfiguration.FestWebServiceUrlPrimary, isIncremetal);
            }
            catch (Exception e)
            {
                consoleLogger.WriteLine(e.ToString());
                consoleLogger.WriteLine(i18N.AppServerFestUpdatePrimaryEndpointFailed);
                if (serverConfiguration.FestWebServiceUrlSecondary != string.Empty) {
                    m30 = this.festWebService.ProcessM30(lastUpdated, serverConfiguration.FestWebServiceUrlSecondary, isIncremetal);
                }
            }
            // Every download is passed to the file writer, including each check download in the
            // incremental loop.
            writeM30ToFile.Save(m30, consoleLogger);
	        return m30;
	    }

        private void SendMailForNewSlvWarnings(IEnumerable<string> slvWarningIds)
        {
          foreach (var slvWarningId in slvWarningIds)
          {
            mailSender.NewSlvWarnings(slvWarningId);
          }
        }

        /// <summary>
        /// Selects active warnings that have no Referanseelement entries and are not yet stored;
        /// these are the warnings that get a mail.
        /// </summary>
        private IEnumerable<String> GetNewSlvVarselRecordsWithoutRelatedMedications(DataModel.KatVarselSlv katVarselSlv)
        {
            List<string> newSlvWarningIds = new List<string>();

            if (katVarselSlv != null)
            {
                newSlvWarningIds.AddRange(
                    katVarselSlv.OppfVarselSlv.Where(varsel =>
                        {
                            return varsel.Status == Oppforingsstatus.Active &&
                                   (varsel.VarselSlv.Referanseelement == null ||
                                    varsel.VarselSlv.Referanseelement.Count == 0) &&
                                   this.varselSlvRepository.Get(varsel.Id) == null;
                            // No registered to legemiddelpakning
                        }
                    ).Select(varsel => varsel.Id));
            }

            return newSlvWarningIds;
        }

        /// <summary>
        /// Selects active warnings not yet stored, whatever their references; every id from the
        /// method above is also in this list.
        /// </summary>
        private IEnumerable<DataModel.OppfVarselSlv> GetNewSlvVarselRecords(DataModel.KatVarselSlv katVarselSlv)
        {
            List<DataModel.OppfVarselSlv> varselSlvs = new List<DataModel.OppfVarselSlv>();

            if (katVarselSlv != null)
            {
                varselSlvs.AddRange(
                    katVarselSlv.OppfVarselSlv.Where(varsel =>
                        {
                            return varsel.Status == Oppforingsstatus.Active &&
                                   this.varselSlvRepository.Get(varsel.Id) == null;
                        }
                    ));
            }

            return varselSlvs;
        }

        /// <summary>
        /// On an instance that has run, this returns the text collected by its own logger.
        /// Otherwise, while the lock is held, it reads the in-progress information from the log
        /// repository, and it returns "" when the lock is free.
        /// </summary>
        public string GetProgress()
        {
            if (this.festUpdateLog != null)
            {
                return this.consoleLogger.ToString();
            }
            return dbLocker.IsLocked("VALMEBEX.FestUpdate") ? this.festLogRepository.GetInfoForUpdateInProgress() : "";
        }

        /// <summary>
        /// Null until Start has created a log on this instance.
        /// </summary>
        public FestUpdateLogItem GetCurrentUpdateInProgress()
        {
            return this.festUpdateLog;
        }

      #region private classes

        /// <summary>
        /// Wraps another logger: each write is passed on and then the full text of the wrapped
        /// logger is stored as ProgressText, which means one repository update per write.
        /// SetProgress and EchoToConsole are passed on without storing anything.
        /// </summary>
        private class DbLogger : IConsoleLogger
        {
            private readonly IConsoleLogger consoleLogger;
            private readonly IFestUpdateLogRepository festLogRepository;
            private readonly FestUpdateLogItem logItem;

            public DbLogger(IConsoleLogger consoleLogger, IFestUpdateLogRepository festLogRepository, FestUpdateLogItem logItem)
            {
                this.consoleLogger = consoleLogger;
                this.festLogRepository = festLogRepository;
                this.logItem = logItem;
            }

            public void WriteLine(string message, params object[] args)
            {
                this.consoleLogger.WriteLine(message, args);
                this.SaveLog();
            }

            public void WritePadded(string message)
            {
                this.consoleLogger.WritePadded(message);
                this.SaveLog();
            }

            public void WriteDone()
            {
                this.consoleLogger.WriteDone();
                this.SaveLog();
            }

            public void WriteFail()
            {
                this.consoleLogger.WriteFail();
                this.SaveLog();
            }

            public bool EchoToConsole
            {
                get { return this.consoleLogger.EchoToConsole; }
                set { this.consoleLogger.EchoToConsole = value; }
            }

            public void SetProgress(int count, int total)
            {
                consoleLogger.SetProgress(count, total);
            }

            public override string ToString()
            {
                return this.consoleLogger.ToString();
            }


            private void SaveLog()
            {
                this.logItem.ProgressText = this.consoleLogger.ToString();
                this.festLogRepository.UpdateLog(this.logItem);
            }
        }

        #endregion

        private readonly IFestMessageHandler festMessageHandler;
		/// <summary>
		/// Not readonly: Start replaces it with a DbLogger.
		/// </summary>
		private IConsoleLogger consoleLogger;
		private FestUpdateLogItem festUpdateLog;
		private readonly I18NProperties i18N;

		private readonly IXDocumentValidator documentValidator;
		private readonly IMailSender mailSender;
		private readonly IInteractionBuilder interactionBuilder;
		private readonly ICacheVersionRepository cacheVersionRepository;
		private readonly IDbLocker dbLocker;
		private readonly IProductTreeIndexer productTreeIndexer;
		private readonly IWriteM30ToFile writeM30ToFile;
		private readonly IPackageSubstitutionGroupBuilder packageSubstitutionGroupBuilder;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IKortdoseIndexer kortdoseIndexer;
	    private readonly IOppfVarselSlvEntityLinkBuilder slvLinkBuilder;
		private readonly IValidateLooseM30 looseM30Validator;
	    private readonly IFestUpdateHandler festUpdateHandler;
	    private readonly IFestUpdateLogRepository festLogRepository;
	    private readonly IMedicationSearchIndexer searchIndexer;
	    private readonly IFestRepository festRepository;
        private readonly IFestRecordRepository<FM.Common.DataModel.M30.V2013_10_08.OppfVarselSlv> varselSlvRepository;
        private readonly IFestWebService festWebService;
	}
}
