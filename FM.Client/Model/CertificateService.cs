/*
 * Installs a certificate from a file into the local machine's personal (My) store, optionally
 * grants Network Service access to its private key through winhttpcertcfg.exe, and then makes sure
 * two CA certificate files are in the trusted root store. The three certificate install methods
 * all funnel into InstallCertificate. Each stage runs only while the result is still Success, so
 * the first failure decides the reported result type. For wizard installs the CA files come from
 * the certificate's own folder; otherwise they come from the admin service's app server folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using FM.Client.Framework;

namespace FM.Client.Model
{
    public class CertificateService : ModelServiceBase, ICertificateService
    {
        private IGenericAdminService adminService;

        public CertificateService(IGenericAdminService adminService)
        {
            this.adminService = adminService;
        }

        public CertificateServiceResult InstallRfCertificateFromWizard(string certificateFilePath)
        {
            // Wizard installs look for the CA files beside the certificate file, in its parent
            // folder.
            var clientFolder = Directory.GetParent(certificateFilePath);

            return InstallCertificate(certificateFilePath, pathWhenInstallingFromWizard:clientFolder.FullName);
        }

        public CertificateServiceResult InstallPublicCertificate(string certificateFilePath)
        {
            return InstallCertificate(certificateFilePath);
        }

        /// <summary>
        /// Only this path passes required as true, so a failed key access grant becomes
        /// PermissionFailed; for the other installs a grant failure is ignored.
        /// </summary>
        public CertificateServiceResult InstallPrivateCertificate(string certificateFilePath,
            string certificatePassword)
        {
            return InstallCertificate(certificateFilePath, certificatePassword, true);
        }

        private CertificateServiceResult InstallCertificate(string certificateFilePath, string certificatePassword = "",
            bool required = false, string pathWhenInstallingFromWizard = null)
        {
            var ret = new CertificateServiceResult
            {
                ResultType = CertificateServiceResultType.Success
            };

            
            // If the store can't be opened for writing, the result is NoAccess and every later
            // stage is skipped.
            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            try
            {
                store.Open(OpenFlags.ReadWrite);
            }
            catch (Exception)
            {
                ret.ResultType = CertificateServiceResultType.NoAccess;
            }

            string certificateFriendlyName = null;
            if (ret.ResultType != CertificateServiceResultType.NoAccess)
            {
                try
                {
                    // MachineKeySet and PersistKeySet keep the private key in the machine key
                    // store after this object is gone, where the access grant below can reach it.
                    var certificate = new X509Certificate2(certificateFilePath, certificatePassword,
                        X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable |
                        X509KeyStorageFlags.PersistKeySet);
                    store.Add(certificate);
                    ret.CertificateThumbprint = certificate.Thumbprint;
                    certificateFriendlyName = certificate.GetNameInfo(X509NameType.SimpleName, false);
                }
                catch (System.Security.Cryptography.CryptographicException)
                {
                    ret.ResultType = CertificateServiceResultType.InvalidPassword;
                }
                finally
                {
                    store.Close();
                }
            }

            if (ret.ResultType == CertificateServiceResultType.Success)
            {
                // A certificate with no subject name skips the grant step completely and still
                // counts as a success.
                if (!string.IsNullOrWhiteSpace(certificateFriendlyName))
                {
                    try
                    {
                        GiveNetworkServiceUserAccess(certificateFriendlyName);
                    }
                    catch (Exception)
                    {
                        if (required)
                        {
                            ret.ResultType = CertificateServiceResultType.PermissionFailed;
                        }
                    }
                }
            }


            if (ret.ResultType == CertificateServiceResultType.Success)
            {
                string path = string.IsNullOrEmpty(pathWhenInstallingFromWizard) ? adminService.GetAppServerFolderLocation() : pathWhenInstallingFromWizard;

                List<string> filenames = new List<string>()
                {
                    "BPCl3CaG2STBS.cer",
                    "BPCl3RootCaG2ST.cer"
                };
                
                // Files are tried in order, each only while the result is Success: if the first
                // fails, the second is never attempted and the result is
                // FailedToInstallCaCertificate, while the thumbprint set earlier is kept.
                filenames.ForEach((x) =>
                {
                    if (ret.ResultType == CertificateServiceResultType.Success)
                    {
                        ret.ResultType = InstallRootCACertificateIfNeeded(path, x);
                    }
                });
            }

            return ret;
        }

        /// <summary>
        /// Adds one CA certificate file to the machine's trusted root store unless one with the
        /// same thumbprint is already there; any exception while opening, loading or adding becomes
        /// FailedToInstallCaCertificate, and the store is closed either way.
        /// </summary>
        public CertificateServiceResultType
            InstallRootCACertificateIfNeeded(string certificateFilePath, string filename)
        {
             var ret = CertificateServiceResultType.Success;
            var store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            try
            {
                store.Open(OpenFlags.ReadWrite);
                var caCertPath = Path.Combine(certificateFilePath, filename);
                var caCert = new X509Certificate2(caCertPath);
                if (!string.IsNullOrWhiteSpace(caCert.Thumbprint))
                {
                    // The final true limits the search to valid certificates, so an existing copy
                    // that fails validation is not counted and Add still runs.
                    var found = store.Certificates.Find(X509FindType.FindByThumbprint, caCert.Thumbprint, true);
                    if (found.Count == 0)
                    {
                        store.Add(caCert);
                    }
                }
            }
            catch (Exception)
            {
                ret = CertificateServiceResultType.FailedToInstallCaCertificate;
            }
            finally
            {
                store.Close();
            }

            return ret;
        }

        /// <summary>
        /// Grants the Network Service account access to the private key by calling
        /// winhttpcertcfg.exe from this assembly's folder. The certificate is matched by its
        /// subject, for which the subject's simple name is passed.
        /// </summary>
        private void GiveNetworkServiceUserAccess(string subject)
        {

            // The Network Service SID is turned into its localized account name and the domain
            // part is cut off, e.g. NT AUTHORITY\NETWORK SERVICE gives NETWORK SERVICE, matching
            // the system language.
            var account = new SecurityIdentifier(WellKnownSidType.NetworkServiceSid, null).Translate(typeof(NTAccount)).Value.Split('\\')[1];

            DirectoryInfo directoryInfo = GetDirectoryInfo();

            var escapedSubject = subject.Replace("\"", "\\\"");
            
            var winHttpCert = new Process
            {
                StartInfo =
                {
                    Arguments = $@"-g -c LOCAL_MACHINE\MY -s ""{escapedSubject}"" -a ""{account}""",
                    CreateNoWindow = true,
                    FileName =
                        Path.Combine(directoryInfo.FullName, "winhttpcertcfg.exe"),
                    UseShellExecute = true
                }
            };
            winHttpCert.Start();
            // Waits for the tool to finish; a non-zero exit code raises an exception here.
            winHttpCert.WaitForExit();
            // ExitCode is read before Close because a closed Process object no longer exposes it.
            var exitCode = winHttpCert.ExitCode;
            winHttpCert.Close();
            if (exitCode != 0)
            {
                throw new InvalidOperationException($"winhttpcertcfg.exe exited with code {exitCode}.");
            }
        }

        private static DirectoryInfo GetDirectoryInfo()
        {            
            return Directory.GetParent(Assembly.GetExecutingAssembly().Location);
        }
    }

    /// <summary>
    /// The thumbprint is set only once the certificate has been added to the personal store, and it
    /// stays set even if a later stage fails.
    /// </summary>
    public class CertificateServiceResult
    {
        public string CertificateThumbprint { get; set; }
        public CertificateServiceResultType ResultType { get; set; }


    }
}
