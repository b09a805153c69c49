/*
 * Supplies the AD domain and HER-id-to-group map for access checks, the logo name, and the
 * database connection strings.
 */
using System.Collections.Generic;

namespace FM.WebReports.Framework
{
    public interface ILocalConfiguration
    {
        string Domain { get; }
        IDictionary<string, string> InstitutionHerIdToAdGroupMappings { get; }
        string LogoName { get; }
        IEnumerable<string> ConnectionStrings { get; }
    }
}
