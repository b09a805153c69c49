/*
 * Presents a CertificateData for display. Each text property falls back to the localized unknown
 * text when the underlying value is null, empty or whitespace. The expiration date is shown as a
 * localized short date. Two visibility values, fixed in the constructor, select either the
 * unknown-or-invalid panel or the known-and-valid panel.
 */
using System.Windows;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Framework.I18N;


namespace FM.Client.ViewModel
{
    public class CertificateDataWrapper
    {
        private readonly I18NProperties i18N;
        public string ExpirationDateFormatted =>
            CertificateData.ExpirationDate.HasValue
                ? i18N.ShortDate(CertificateData.ExpirationDate.Value)
                : i18N.S34Unknown;
        
        public string IntendedPurpose =>
            string.IsNullOrWhiteSpace(CertificateData.IntendedPurpose) ? i18N.S34Unknown : CertificateData.IntendedPurpose;

        public string IssuedBy =>
            string.IsNullOrWhiteSpace(CertificateData.IssuedBy) ? i18N.S34Unknown : CertificateData.IssuedBy;
        
        public string IssuedTo =>
            string.IsNullOrWhiteSpace(CertificateData.IssuedTo) ? i18N.S34Unknown : CertificateData.IssuedTo;

        public string Name =>
            string.IsNullOrWhiteSpace(CertificateData.Name) ? i18N.S34Unknown : CertificateData.Name;

        /// <summary>
        /// Thumbprint has no unknown fallback, so a null thumbprint yields text such as "Name ()".
        /// </summary>
        public string NameWithThumb => $"{Name} ({Thumbprint})";

        public string Thumbprint => CertificateData.Thumbprint; 
        
        public bool IsValid => CertificateData.IsValid;
        
        public CertificateData CertificateData { get; set; }
        
        public Visibility UnknownOrInvalidCertificateVisibility { get; set; }
        
        public Visibility KnownAndValidCertificateVisibility { get; set; }
        public CertificateDataWrapper(CertificateData certificateData, bool isUnknownCertificate = false)
        {
            i18N = I18NProperties.Instance;
            CertificateData = certificateData;
            // certificateData must not be null, since IsValid is read from it here. The two
            // visibilities are exact complements and are computed once, so replacing
            // CertificateData later leaves them unchanged. For example, isUnknownCertificate false
            // with IsValid true gives Collapsed here and Visible below.
            UnknownOrInvalidCertificateVisibility = (isUnknownCertificate || !certificateData.IsValid) ? Visibility.Visible : Visibility.Collapsed;
            KnownAndValidCertificateVisibility = (isUnknownCertificate || !CertificateData.IsValid) ? Visibility.Collapsed : Visibility.Visible;
        }

    }
}
