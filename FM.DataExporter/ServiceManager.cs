/*
 * Controls and inspects, by name, the local Windows service of an installation for the export
 * window. StopService asks a running service to stop and polls with growing waits until it reports
 * Stopped, returning an empty string on success or a message for display. DoesServiceExist and
 * IsStopped read the service list and status. ServiceHasSameVersionAsExecutingAssembly compares
 * this assembly's version with the file version of the service executable found through WMI, and
 * shows a message box on a mismatch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows;
using FM.DataExporter.ExportLogic;

namespace FM.DataExporter
{
	public static class ServiceManager
    {
        public static string StopService(string serviceName)
        {
            string result = "Uvented feil, FM-serveren ble ikke slått av";
            using (var svc = new ServiceController(serviceName))
            {
                try
                {
                    // Counts retries. Each loop pass sleeps waitOnce times count, so the waits
                    // grow 1 s, 2 s, … up to 10 s (about 55 s in all) plus DoStop's own waits.
                    int count = 1;
                    
                    ReportProgress.Report("FM serveren blir frakoblet");

                    const int waitOnce = 1000;
                    const int maxTries = 10;
                    DoStop(svc, waitOnce);
                    var status = svc.Status;
                    while (status != ServiceControllerStatus.Stopped && count <= maxTries)
                    {
                        System.Threading.Thread.Sleep(waitOnce * count);
                        count++;
                        svc.Refresh();
                        status = svc.Status;
                        DoStop(svc, waitOnce);
                    }
                    // Any status other than Stopped after the last try keeps the default failure
                    // text.
                    result = status == ServiceControllerStatus.Stopped ? string.Empty : result;
                }
                catch (InvalidOperationException error)
                {
                    // An InvalidOperationException without a Win32Exception inside keeps the
                    // default failure text.
                    Win32Exception innerException = error.InnerException as Win32Exception;
                    if (innerException != null)
                    {
                        result = $"Feilmelding fra operativsystemet: {innerException.Message}";
                    }
                }
                catch (Exception ex)
                {
                    result = ex.ToString();
                }
            }
            return result;
        }

        public static bool IsStopped(string serviceName)
        {
            using (var svc = new ServiceController(serviceName))
            {
                var result = svc.Status == ServiceControllerStatus.Stopped;
                return result;
            }
        }

        public static bool DoesServiceExist(string serviceName)
        {
            // Exact, case-sensitive match on the service name among this machine's services; a
            // null name matches nothing.
            var services = ServiceController.GetServices(Dns.GetHostName());
            var result = services.FirstOrDefault(s => s.ServiceName == serviceName);
            return result != null;
        }

        private static void DoStop(ServiceController svc, int waitOnce)
        {
            // Only a Running service is told to stop. The method then waits one interval, plus two
            // more if the service is still stopping, refreshing so the caller reads a current
            // Status.
            if (svc.Status == ServiceControllerStatus.Running)
            {
                svc.Stop();
                System.Threading.Thread.Sleep(waitOnce);
                svc.Refresh();
                if (svc.Status == ServiceControllerStatus.StopPending)
                {
                    System.Threading.Thread.Sleep(waitOnce * 2);
                    svc.Refresh();
                }
            }
        }

	    public static bool ServiceHasSameVersionAsExecutingAssembly(string serviceName)
	    {
            bool result = true;
	        Version currentAppVersion = Assembly.GetExecutingAssembly().GetName().Version;
            Version localServiceVersion = GetLocalServiceVersion(serviceName);
            string message = localServiceVersion != null
                    ? $"Eksport applikasjonen må ha samme build-versjon som den installerte FM-tjenesten.{Environment.NewLine}Installert FM versjon: {localServiceVersion}{Environment.NewLine}Eksport app version: {currentAppVersion}"
                    : "FM-tjeneste ikke funnet. Eksport applikasjonen kan bare kjøres på maskinen der FM-tjenesten er installert";

            // A missing service gives a null version, which never equals the current one, so that
            // case fails too and shows the not-found text.
            if (!currentAppVersion.Equals(localServiceVersion))
            {
                MessageBox.Show(message, "Forskrivningsmodul", MessageBoxButton.OK);
                result = false;
            }

	        return result;
	    }

        private static Version GetLocalServiceVersion(string serviceName)
        {
            using (var wmiService = new ManagementObject(new ManagementPath(string.Format("Win32_Service.Name='{0}'", serviceName))))
            {
                try
                {
                    // PathName holds the service executable path; surrounding quotes are trimmed,
                    // and any failure yields null.
                    var fileversion = FileVersionInfo.GetVersionInfo(wmiService.Properties["PathName"].Value.ToString().Trim('"'));
                    return new Version(fileversion.FileMajorPart, fileversion.FileMinorPart, fileversion.FileBuildPart, fileversion.FilePrivatePart);
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
