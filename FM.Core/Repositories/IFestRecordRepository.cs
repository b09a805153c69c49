using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Reads and writes catalogue records of one type.
    /// </summary>
    public interface IFestRecordRepository<T> where T : typeEnkeltoppforingFest
    {
        T Get(string id);

        IEnumerable<T> Get(string linkName, string value);

        /// <summary>
        /// Meant to be used to get AP's for a product/innhold.
        /// </summary>
        IEnumerable<T> GetLatest(string linkName, string value);

        /// <summary>
        /// Returns one record for the link; GetLatest returns the latest ones instead.
        /// </summary>
        T GetSingle(string linkName, string value);

        /// <summary>
        /// Get all active records, ordered by ID
        /// </summary>
        IList<T> GetAllActiveRecords(FmDataContext db = null);

        /// <summary>
        /// Do not use this method without a good reason. It can contain very many rows
        /// </summary>
        IList<T> GetAllRecords();

        /// <summary>
        /// Marks the listed records inactive without removing them.
        /// </summary>
        void DisableRecords(IList<string> disabledRecordIds);

        void AddRecords(IList<T> newRecords);

        /// <summary>
        /// Meant to be used to get all AP's for a product/innhold
        /// </summary>
        IList<T> GetAllActiveAndLatestInactiveRecords();

        /// <summary>
        /// Recomputes which record is the latest for each link value after records are added or
        /// disabled.
        /// </summary>
        void UpdateIsLatestFlag(string recordType, string linkName);
    }
}
