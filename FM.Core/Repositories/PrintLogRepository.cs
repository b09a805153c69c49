namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Utilities;
    using FM.Core.Framework.Compression;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The log of the printouts made for a patient (dbo.PrintoutLog): who printed what kind of printout when, and
    /// the printed data, so that a printout can be shown again. The table has no compression column, so the data
    /// is always stored GZip-compressed.
    /// </summary>
    public class PrintLogRepository : IPrintLogRepository
    {
        private static readonly ICompressor DataCompressor = new GZipCompressor();

        private readonly IDataContextProvider dataContextProvider;
        private readonly IUserInformation userInformation;
        private readonly IClock clock;

        public PrintLogRepository(IDataContextProvider dataContextProvider, IUserInformation userInformation, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.userInformation = userInformation;
            this.clock = clock;
        }

        public void LogPrintout(char printoutType, Guid patientId, string printedData)
        {
            var db = dataContextProvider.GetNewDataContext();
            db.PrintoutLogEntities.InsertOnSubmit(new PrintoutLogEntity
            {
                Id = SequentialGuid.NewGuid(),
                PrintoutType = printoutType,
                UserId = userInformation.UserId,
                PatientId = patientId,
                PrintTime = clock.Now,
                DataCompressed = DataCompressor.Compress(printedData ?? string.Empty)
            });
            db.SubmitChanges();
        }

        /// <summary>
        /// The newest first; the user is shown by full name.
        /// </summary>
        public IEnumerable<PrintoutLog> LoadPrintoutLogsForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return db.PrintoutLogEntities
                .Where(log => log.PatientId == patientId)
                .OrderByDescending(log => log.PrintTime)
                .Select(log => new { log.Id, log.PrintoutType, log.PrintTime, log.UserEntity })
                .ToList()
                .Select(log => new PrintoutLog(log.Id, log.PrintoutType.ToString(), log.UserEntity?.GetUserFullname(db), log.PrintTime))
                .ToList();
        }

        /// <summary>
        /// Null when there is no such log entry.
        /// </summary>
        public string GetPrintoutLogData(Guid printoutLogId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var data = db.PrintoutLogEntities.Where(log => log.Id == printoutLogId).Select(log => log.DataCompressed).FirstOrDefault();
            return data != null ? DataCompressor.DeCompress(data) : null;
        }
    }
}
