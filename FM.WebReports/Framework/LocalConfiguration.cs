/*
 * Reads settings from the application's configuration file through ConfigurationManager on every
 * property access, so nothing is cached here.
 */
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace FM.WebReports.Framework
{
    public class LocalConfiguration : ILocalConfiguration
    {
        public string Domain
        {
            get { return ConfigurationManager.AppSettings["Domain"]; }
        }

        public IDictionary<string, string> InstitutionHerIdToAdGroupMappings
        {
            get
            {
                // A missing section, or one that is not a Hashtable, yields an empty dictionary
                // rather than null; keys and values become their ToString() text.
                var section = ConfigurationManager.GetSection("InstitutionHerIdToAdGroupMappings") as Hashtable;
                if (section != null)
                {
                    return section.Cast<DictionaryEntry>().ToDictionary(n => n.Key.ToString(), n => n.Value.ToString());
                }
                return new Dictionary<string, string>();
            }
        }

        public string LogoName
        {
            get { return ConfigurationManager.AppSettings["LogoName"]; }
        }

        public IEnumerable<string> ConnectionStrings
        {
            get
            {
                // An iterator: entries are read lazily, in collection order, each time the
                // sequence is enumerated, so Bootstrap materializes it once with ToList.
                ConnectionStringSettingsCollection connectionStringCollection = ConfigurationManager.ConnectionStrings;
                for (int i = 0; i < connectionStringCollection.Count; i++)
                {
                    yield return connectionStringCollection[i].ConnectionString;
                }
            }
        }
    }
}
