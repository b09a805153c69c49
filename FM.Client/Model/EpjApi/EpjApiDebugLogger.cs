/*
 * Appends timestamped event lines to a shared timing file and writes each XML payload to its own
 * file, each only when its registry switch is on. Both methods take the time from the injected
 * clock and swallow every exception, so logging never interrupts the caller.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

using FM.Common.Framework;

namespace FM.Client.Model.EpjApi {
    public class EpjApiDebugLogger : IEpjApiDebugLogger {
        private readonly IClock clock;
        private readonly IDevTestRegistryProvider registryProvider;

        public EpjApiDebugLogger(IClock clock, IDevTestRegistryProvider registryProvider) {
            this.clock = clock;
            this.registryProvider = registryProvider;
        }

        public void LogTimestamp(string eventName) {
            try {
                if (registryProvider.LogEpjApiTimingInformation) {
                    // Append mode with ReadWrite sharing adds lines across calls while other
                    // handles may keep the file open.
                    using (Stream stream = new FileStream(registryProvider.EpjApiTimingInformationFilename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
                    using (StreamWriter writer = new StreamWriter(stream)) {
                        // Indexes put the time first, giving lines like time;eventName with
                        // millisecond precision.
                        writer.WriteLine("{1:yyyy-MM-dd HH:mm:ss.fff};{0}", eventName, clock.Now);
                        writer.Flush();
                    }
                }
            }
            catch {}
        }

        [SuppressMessage("Microsoft.Design",
                         "CA1062:Validate arguments of public methods",
                         Justification="The value is validated. If not it will result in no log being done.")]
        public void LogXml(string eventName, string xml, bool isInput) {
            try {
                if (registryProvider.LogEpjApiXml) {
                    // A StartPasient input becomes StartPasient_in_yyyyMMddHHmmss.log, so a repeat
                    // within one second overwrites the earlier file through FileMode.Create.
                    string fileName = Path.Combine(
                        registryProvider.EpjApiXmlLogDirectory,
                        string.Format(
                            "{0}_{2}_{1:yyyyMMddHHmmss}.log",
                            eventName,
                            clock.Now,
                            isInput ? "in" : "out"));

                    using (Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None))
                    using (StreamWriter writer = new StreamWriter(stream))
                        writer.Write(xml);
                }
            }
            catch {}
        }
    }
}
