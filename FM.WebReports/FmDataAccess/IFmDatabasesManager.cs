/*
 * Contract of FmDatabasesManager: Initialize fills the HER id map from each database, then
 * SetInstitution checks a HER id and points the configuration at that institution's database.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Web;
using FM.Common.Framework;

namespace FM.WebReports.FmDataAccess
{
    public interface IFmDatabasesManager
    {
        void Initialize(IEnumerable<string> connectionStrings);
        FmDatabasesManager.InstitutionData SetInstitution(string herId);
        IEnumerable<Tuple<string, string>> AllInstitutions { get; }
        void AddInstitution(string herId, string name, string connectionString);
        void RemoveInstitution(string herId);
    }
}
