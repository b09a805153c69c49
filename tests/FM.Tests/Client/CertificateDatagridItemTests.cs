using System;
using System.Collections.ObjectModel;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.Admin;
using VALMEBEX.Client.ViewModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// A certificate row of the system configuration (S34): the configured thumbprint picks the
    /// installed certificate, and only the user's choice marks the row as edited.
    /// </summary>
    public class CertificateDatagridItemTests
    {
        private static CertificateDataWrapper Certificate(string thumbprint)
        {
            return new CertificateDataWrapper(new CertificateData("Name", thumbprint, "To", "By", new DateTime(2030, 1, 1), "Signing", true));
        }

        [Fact]
        public void A_loaded_row_is_unchanged_until_another_certificate_is_chosen()
        {
            var configured = Certificate("AB12");
            var other = Certificate("CD34");

            var row = new CertificateDatagridItem("DigSig.Thumbprint", "ab12", new ObservableCollection<CertificateDataWrapper> { other, configured }, null, null, false);

            Assert.Same(configured, row.SelectedCertificate);
            Assert.False(row.HasChanged);

            row.SelectedCertificate = other;

            Assert.True(row.HasChanged);
            Assert.Equal("CD34", row.Value);
        }
    }
}
