/*
 * Data context provider contract that also carries a settable secondary database name.
 */
using System.Data.SqlClient;
using FM.Core.Repositories.Impl;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    public interface ISecondaryDataContextProvider : IDataContextProvider
    {
        string SecondaryDatabaseName { get; set; }


    }
}
