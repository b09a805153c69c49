using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Common.Framework.I18N;
using FM.Client.ViewModel;
using I18NProperties = FM.Client.ViewModel.I18NProperties;

namespace VALMEBEX.Client.ViewModel
{
    /// <summary>
    /// Item that creates a grid for Certificate installation, for a specific data (DigSig or SAML data)
    /// </summary>
    /// <remarks>
    /// This class can be constructed when certificates are not found due to empty list.
    /// You can also send in a list containing the locally installed certificate and a boolean saying if it is public or private and sending in the thumbprint.
    /// Example: _serviceLocator.Resolve(typeof(CertificateDatagridItem), new List<object> { Id, ValuePropName, ConfigurationCertificates, _command, _command2, true })
    /// </remarks>
    public abstract class AbstractCertificateGridItem : SystemConfigurationItemBase
    {
        /// <summary>
        /// Aliases the commands under the names the view binds to; both pairs return the same
        /// instances.
        /// </summary>
        public ICommand OpenPublicCertificateDialog { get => OpenPublicDialogCmd; }
        public ICommand OpenPrivateCertificateDialog { get => OpenPrivateDialogCmd; }
        
        public ICommand OpenPublicDialogCmd { get; private set; }
        public ICommand OpenPrivateDialogCmd { get; private set; }

        /// <summary>
        /// Determines if this is a Private(false) or Public(true) certificate (client or server certificate)
        /// Private you will see where the public certificate is located, public you will see where the client certificate is located
        /// </summary>
        public bool IsPublicCertificate { get; set; }
        /// <summary>
        /// Exactly one of the two dialog buttons is visible, chosen by IsPublicCertificate.
        /// </summary>
        public Visibility PublicCertificateVisibility { get => IsPublicCertificate ? Visibility.Visible : Visibility.Collapsed; }
        public Visibility PrivateCertificateVisibility { get => !IsPublicCertificate ? Visibility.Visible : Visibility.Collapsed; }
        public string InstallCertificateBtnTxt { get { return I18NProperties.Instance.S34InstallCertificateButton; } }
        
        public AbstractCertificateGridItem(string id, string value, ICommand openPublicDialogCmd, ICommand openPrivateDialogCmd, bool isPublicCertificate) : base(id, value)
        {
            OpenPublicDialogCmd = openPublicDialogCmd;
            OpenPrivateDialogCmd = openPrivateDialogCmd;
            IsPublicCertificate = isPublicCertificate;
            // Cleared last so that assignments made during construction do not mark a freshly
            // loaded row as edited.
            HasChanged = false;
        }
    }


    /// <summary>
    /// Class used when no existing certificates on the client machine were found
    /// </summary>
    public class NoCertificateFoundDatagridItem : AbstractCertificateGridItem
    {
        /// <summary>
        /// The expected value to show in the datagrid,
        /// the setup might be incorrect, missing certificate, useful to show the updated thumbprint when something fails
        /// </summary>
        public NoCertificateFoundDatagridItem(string id, string value, string expectedValue, ICommand openPublicDialogCmd, ICommand openPrivateDialogCmd, bool isPublicCertificate) : base(id, value, openPublicDialogCmd, openPrivateDialogCmd, isPublicCertificate)
        {
            ExpectedValue = expectedValue;
        }
        public string ExpectedValue { get; set; }
    }

    /// <summary>
    /// Class used when an existing certificate is found on the local client machine
    /// </summary>
    public class CertificateDatagridItem : AbstractCertificateGridItem
    {
        private CertificateDataWrapper selectedCertificate;

        public ObservableCollection<CertificateDataWrapper> Certificates { get; set; }
        public CertificateDataWrapper SelectedCertificate
        {
            get { return selectedCertificate; }
            set
            {
                selectedCertificate = value;
                HasChanged = true;
                if (selectedCertificate != null)
                {
                    // A null selection keeps the previous thumbprint in Value, even though
                    // HasChanged is still set.
                    Value = selectedCertificate.CertificateData.Thumbprint;
                }
            }
        }

        public CertificateDatagridItem(string id, string value, ObservableCollection<CertificateDataWrapper> certificates, ICommand openPublicDialogCmd, ICommand openPrivateDialogCmd, bool isPublicCertificate) : base(id, value, openPublicDialogCmd, openPrivateDialogCmd, isPublicCertificate)
        {
            Certificates = certificates;
            // Thumbprints are matched without regard to case, and null entries or null certificate
            // data are skipped. If nothing matches, the selection is null and Value keeps the
            // configured thumbprint. This setter also sets HasChanged, so it is cleared again: a
            // new row starts unchanged.
            SelectedCertificate = Certificates.Where(x => String.Equals(x?.CertificateData?.Thumbprint, value, StringComparison.OrdinalIgnoreCase)).Select(x => x).FirstOrDefault();
            HasChanged = false;
        }

        public void AddUnknownCertificate(CertificateDataWrapper cert)
        {
            // The added certificate becomes the selection, so Value takes its thumbprint.
            Certificates.Add(cert);
            SelectedCertificate = cert;
        }
    }
}
