using System;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The handling of a core record (Kj) lookup's status (S109): restricted medication needs the
    /// user only while the patient has given no consent for it.
    /// </summary>
    public class KjLookupStatusTests
    {
        [Fact]
        public void Restricted_access_with_consent_given_goes_on_to_the_reconciliation_without_the_screen()
        {
            var presenter = new S109HandleLookupStatusPresenter(
                Service.For<IViewNavigator>(call => throw new InvalidOperationException("S109 was shown")),
                Service.For<IViewAndModelProvider>(call => null));
            var context = Service.For<IContext>(call => call.MethodName == "get_PatientConsentForRestrictedKjMedication" ? ConsentValue.PatientConsent : (object)ConsentValue.None);

            var handling = presenter.HandleKjLookup(new LookupResponse { HasRestrictedAccess = true }, context);

            Assert.True(handling.Continue);
            Assert.True(handling.OpenSamstemmingForKj);
        }
    }
}
