namespace FM.Tests.Core
{
    using System.Collections.Generic;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.AppServer;
    using FM.Core.Repositories;
    using FM.Core.Repositories.HpRegistryWebService;

    using Xunit;

    /// <summary>
    /// Validating stored register persons looks each one up again in the register; one the register
    /// no longer knows is left out of the result.
    /// </summary>
    public class WcfHpRegistryServiceMissingPersonTests
    {
        [Fact]
        public void APersonTheRegisterNoLongerKnowsIsLeftOut()
        {
            var register = new CallRecorder<IHpRegistryWebService>()
                .Answer(nameof(IHpRegistryWebService.GetDetails), args => new HprSearchResult(0, 0, 0, 0, new Person[0]));
            var service = new WcfHpRegistryService(register.Instance, null, null, new CallRecorder<IClock>().Instance, null);

            var validated = service.ValidateItems(new List<IArPersonLocal>
            {
                new AdrRegPersonLocal { HprId = "1234567", Source = ArItem.SearchItemSource.Hpr }
            });

            Assert.Empty(validated);
        }
    }
}
