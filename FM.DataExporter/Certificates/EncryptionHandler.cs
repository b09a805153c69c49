/*
 * Lists machine certificates for the user to pick an encryption certificate. It stores the chosen
 * certificate's RSA public key in the shared IEncryptionKeys object, and installs certificate
 * files picked through a file dialog. Listing may be filtered to certificates whose intended
 * purpose mentions DataEncipherment, controlled by an app setting. Private files (.p12, .pfx)
 * prompt for a password and retry while the result is InvalidPassword. Public files (.cer, .crt)
 * are installed without a password. All installs go to the LocalMachine personal store.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using FM.Core;
using FM.DataExporter.ExportLogic;
using FM.Common.ClientServerApi.Admin;
using Microsoft.Win32;

namespace FM.DataExporter.Certificates
{
    public class EncryptionHandler : IHandleEncryption
    {
        private readonly ICertificateLocator certLocator;
        /// <summary>
        /// SetCryptographicCertificate writes the selected certificate's public key into this
        /// shared holder.
        /// </summary>
        private readonly IEncryptionKeys encryptionKeys;

        public EncryptionHandler(ICertificateLocator certLocator, IEncryptionKeys encryptionKeys)
        {
            this.certLocator = certLocator;
            this.encryptionKeys = encryptionKeys;
        }

        /// <summary>
        /// App setting name read by GetAllCertificates to switch the DataEncipherment filter on or
        /// off.
        /// </summary>
        private const string UseDataEnciphermentFilterKey = "UseDataEnciphermentFilter";

        public List<CertificateWrapper> GetAllCertificates()
        {
            var useDataEnciphermentFilter = true;
            // bool.TryParse sets its out value to false when parsing fails. A missing or
            // unparsable setting therefore overrides the initial true and turns the filter off.
            // Only a value that parses as true keeps it on.
            bool.TryParse(ConfigurationManager.AppSettings[UseDataEnciphermentFilterKey], out useDataEnciphermentFilter);
            // Results are sorted by the wrapper's display name, which is the certificate name
            // followed by its thumbprint.
            return (from x in certLocator.GetCertificatesFromStore(StoreLocation.LocalMachine, false)
                             .Where(x => useDataEnciphermentFilter == false || x.IntendedPurpose.Contains("DataEncipherment"))
                    select new CertificateWrapper(x)).OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// Sets the export certificate thumbprint.
        /// </summary>
        /// <param name="thumbPrint">The thumb print.</param>
        /// <returns>True on success setting the thumb print.</returns>
        public bool SetCryptographicCertificate(string thumbPrint)
        {
            var result = false;

            // An unknown thumbprint returns false without touching the stored key.
            var certificate = certLocator.FindCertificate(thumbPrint, false);
            if (certificate != null)
            {
                try
                {
                    // GetRSAPublicKey returns null for certificates without an RSA key. The key is
                    // stored even then, so success means a non-null key. Any exception is also
                    // reported as false.
                    encryptionKeys.EncryptionKey = certificate.GetRSAPublicKey();
                    result = encryptionKeys.EncryptionKey != null;
                }
                catch (Exception)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Installs a certificate from a series of certificate files
        /// </summary>
        /// <param name="owner">The owner of the window that hangs the alert dialog</param>
        /// <returns>
        /// The result of the installation.
        /// </returns>
        public CertificateServiceResultType InstallCertificate(Window owner)
        {
            var openFileDialog = new OpenFileDialog()
            {
                Filter = string.Format("Privat sertifikater (*.p12, *.pfx)|*.p12;*.pfx|Offentlige sertifikater (*.cer, *.crt)|*.cer;*.crt"),
                Title = "Velg sertifikat som skal installeres"
            };

            // ShowDialog returns a nullable bool. Cancelling or closing the file dialog returns
            // InvalidPath.
            if (openFileDialog.ShowDialog() == true)
            {
                var retValue = CertificateServiceResultType.Success;

                if (openFileDialog.FileName.EndsWith(".p12", StringComparison.OrdinalIgnoreCase) || openFileDialog.FileName.EndsWith(".pfx", StringComparison.OrdinalIgnoreCase))
                {
                    // Keeps asking for a password while the install reports InvalidPassword.
                    // Cancelling the password dialog ends the loop with the result of the last
                    // attempt.
                    var again = false;
                    do
                    {
                        var passwordDialog = new UserPasswordInputView() { Owner = owner };
                        if (passwordDialog.ShowDialog().GetValueOrDefault(false))
                        {
                            retValue = InstallPrivateCertificate(openFileDialog.FileName, passwordDialog.PasswordText);
                            again = retValue == CertificateServiceResultType.InvalidPassword;
                        }
                        else
                        {
                            again = false;
                        }

                    } while (again);
                }
                else if (openFileDialog.FileName.EndsWith(".cer", StringComparison.OrdinalIgnoreCase) || openFileDialog.FileName.EndsWith(".crt", StringComparison.OrdinalIgnoreCase))
                {
                    retValue = InstallPublicCertificate(openFileDialog.FileName);
                }

                return retValue;
            }

            return CertificateServiceResultType.InvalidPath;
        }

        #region Install Certificate Helper Methods

        public CertificateServiceResultType InstallPublicCertificate(string certificateFilePath)
        {
            return InstallCertificate(certificateFilePath);
        }

        public CertificateServiceResultType InstallPrivateCertificate(string certificateFilePath, string certificatePassword)
        {
            return InstallCertificate(certificateFilePath, certificatePassword, true);
        }

        /// <summary>
        /// Opens the LocalMachine personal store for writing; failure to open yields NoAccess. The
        /// store is closed in the finally block only after it was opened. Public certificates use
        /// the empty-string default password.
        /// </summary>
        private CertificateServiceResultType InstallCertificate(string certificateFilePath, string certificatePassword = "", bool required = false, string pathWhenInstallingFromWizard = null)
        {
            var retValue = CertificateServiceResultType.Success;

            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            try
            {
                store.Open(OpenFlags.ReadWrite);
            }
            catch (Exception)
            {
                retValue = CertificateServiceResultType.NoAccess;
            }

            if (retValue != CertificateServiceResultType.NoAccess)
            {
                try
                {
                    // MachineKeySet and PersistKeySet keep an imported private key in the machine
                    // key store after the process ends; Exportable allows it to be exported later.
                    var certificate = new X509Certificate2(certificateFilePath, certificatePassword, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                    store.Add(certificate);
                }
                catch (CryptographicException)
                {
                    // Every CryptographicException, including one from an unreadable file, is
                    // mapped to InvalidPassword, which makes the caller prompt for a password
                    // again.
                    retValue = CertificateServiceResultType.InvalidPassword;
                }
                finally
                {
                    store.Close();
                }
            }

            return retValue;
        }
        #endregion
    }
}
