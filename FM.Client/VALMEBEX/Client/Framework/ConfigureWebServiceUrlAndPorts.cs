/*
 * Registers an HTTP.sys URL reservation and, for secure URLs with a thumbprint, an SSL certificate
 * binding on the port, by running netsh or httpcfg and collecting one report per command.
 * ReserveUrlAndBindPort normalises and checks the input, builds the URL, picks the tool by OS
 * version and logs the failures. Each private helper runs the reservation first and the binding
 * second, and waits for each process to exit before the next starts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using FM.Common.Framework.I18N;
using FM.Common.Framework.Logging;
using VALMEBEX.Common.Utilities;
using FM.Common.Utilities;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Result of one external command: its exit code and the command line followed by its trimmed
    /// standard output. ExitCode is -1 when the input was rejected before any command ran.
    /// </summary>
    public class ProcessReport
    {
        public int ExitCode { get; set; }
        public string Message { get; set; }
    }

    public static class ConfigureWebServiceUrlAndPorts 
    {

        public static List<ProcessReport> ReserveUrlAndBindPort(ILog log, string name, int port, bool isSecure, string certThumb)
        {
            string httpOrHttps = isSecure ? "https://+:" : "http://+:";
            string httpprefix = httpOrHttps + port;
            name = name.StartsWith("/")
                       ? name
                       : "/" + name;

            // Name and thumbprint go unquoted into the command lines, so whitespace, a double
            // quote or a non-hex thumbprint return a single -1 report and nothing runs. A null
            // thumbprint passes this check and only skips the binding.
            if (name.Any(c => Char.IsWhiteSpace(c) || c == '"') || (isSecure && certThumb != null && !certThumb.All(Uri.IsHexDigit)))
            {
                var rejected = new ProcessReport { ExitCode = -1, Message = "Invalid URL name or certificate thumbprint" };
                log.Verbose(rejected.Message);
                return new List<ProcessReport> { rejected };
            }

            string registerUrl = httpprefix + name;

			Version v = Environment.OSVersion.Version;
			// Major version 6 and above uses netsh, and older systems use httpcfg. The thumbprint
			// is passed on only for secure URLs, so an http URL never gets a certificate binding.
			List<ProcessReport> processResults = v.Major < 6 
				? ReserveAndBindHttpCfg(registerUrl, port, isSecure ? certThumb : null)
				: ReserveAndBindNetsh(registerUrl, port, isSecure ? certThumb : null);

			// Only failed reports are logged, but the whole list, successes included, is returned.
			if (processResults.Any(p => p.ExitCode != 0))
			{
				foreach (var processReport in processResults)
				{
					if (processReport.ExitCode != 0)
					{
						log.Verbose($"Reserver URL or bind port Process exited with error {processReport.ExitCode}:\n{processReport.Message}");
					}
				}
			}
            return processResults;
        }

        private static List<ProcessReport> ReserveAndBindNetsh(string registerUrl, int port, string certThumb = null)
        {
            List<ProcessReport> reports = new List<ProcessReport>();

            // Looks in the 32-bit system folder first and falls back to the native system folder.
            var netsh = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), "netsh.exe");
            if (!File.Exists(netsh))
			{
				netsh = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "netsh.exe");
			}

			// The SDDL grants generic-all access to authenticated users on the reserved URL.
			string addReservation = $"http add urlacl url={registerUrl} sddl=\"D:(A;;GA;;;AU)\" ";

			Process processRes = new Process
			{
				StartInfo = new ProcessStartInfo
				{
					FileName = netsh,
					Arguments = addReservation,
					Verb = "runas",
					UseShellExecute = false,
					RedirectStandardOutput = true,
				}
			};
			string message = "Ran: " + netsh + " " + addReservation;
			processRes.Start();
			// Standard output is read to the end before WaitForExit, so a full pipe cannot leave
			// the child waiting on this thread.
			message += "\n" + processRes.StandardOutput.ReadToEnd().Trim();
			processRes.WaitForExit();
			reports.Add(new ProcessReport {ExitCode = processRes.ExitCode, Message = message});

			// The binding runs whatever the reservation's exit code was, and its report is always
			// the second entry.
			if (certThumb != null)
			{
				var bindPortCmd = $"http add sslcert ipport=0.0.0.0:{port} certhash={certThumb} appid={{{SequentialGuid.NewGuid()}}}";
				var bindPort = new Process {StartInfo = new ProcessStartInfo
				{
					FileName = netsh,
					Arguments = bindPortCmd,
					Verb = "runas",
					UseShellExecute = false,
					RedirectStandardOutput = true,
				}};

				string msg = "Ran: " + netsh + " " + bindPortCmd;
				bindPort.Start();
				msg += "\n" + bindPort.StandardOutput.ReadToEnd().Trim();
				bindPort.WaitForExit();
				reports.Add(new ProcessReport {ExitCode = bindPort.ExitCode, Message = msg});
			}

			return reports;
		}

        private static List<ProcessReport> ReserveAndBindHttpCfg(string registerUrl, int port, string cert = null)
        {
	        var reports = new List<ProcessReport>();

	        // First try and load httpdcfg.exe from the 32-bit system folder
	        var httpcfg = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.SystemX86), "httpdcfg.exe");

	        if (!File.Exists(httpcfg))
	        {
		        httpcfg = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "httpcfg.exe");
	        }

	        string addReservation = $"set urlacl /u {registerUrl} /a \"D:(A;;GA;;;AU)\"";

	        Process processRes = new Process
	        {
				StartInfo = new ProcessStartInfo
				{
					FileName = httpcfg,
					Arguments = addReservation,
					Verb = "runas",
					UseShellExecute = false,
					RedirectStandardOutput = true,
				}
			};
			string message = "Ran: " + httpcfg + " " + addReservation;
			processRes.Start();
			message += "\n" + processRes.StandardOutput.ReadToEnd().Trim();
			processRes.WaitForExit();
			reports.Add(new ProcessReport { ExitCode = processRes.ExitCode, Message = message });

			if (cert != null)
			{
				// httpcfg form of the same binding for all IPv4 addresses on the port.
				string bindPortCmd = $"set ssl -i 0.0.0.0:{port} -h {cert} -f 2";

				var bindPort = new Process
				{
					StartInfo = new ProcessStartInfo
					{
                        FileName = httpcfg,
						Arguments = bindPortCmd,
						Verb = "runas",
						UseShellExecute = false,
						RedirectStandardOutput = true,
					}
				};

				string msg = "Ran: " + httpcfg + " " + bindPortCmd;
				bindPort.Start();
				msg += "\n" + bindPort.StandardOutput.ReadToEnd().Trim();
				bindPort.WaitForExit();
				reports.Add(new ProcessReport { ExitCode = bindPort.ExitCode, Message = msg });
			}
			return reports;
		}
    }
}
