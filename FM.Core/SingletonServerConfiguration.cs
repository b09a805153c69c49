namespace FM.Core
{
    using System.Configuration;

    /// <summary>
    /// Server settings read once, when the process starts: from the program's configuration file.
    /// </summary>
    public interface ISingletonServerConfiguration
    {
        /// <summary>
        /// The most sessions a WCF host accepts at once; null lets WcfConfiguration decide.
        /// </summary>
        int? MaxConcurrentSession { get; }
    }

    public class SingletonServerConfiguration : ISingletonServerConfiguration
    {
        public SingletonServerConfiguration()
        {
            MaxConcurrentSession = int.TryParse(ConfigurationManager.AppSettings["MaxConcurrentSession"], out var value) ? value : (int?)null;
        }

        public int? MaxConcurrentSession { get; }
    }
}
