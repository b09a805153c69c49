namespace FM.Tests.Core
{
    using System.Collections.Generic;

    using FM.Common.DataModel;
    using FM.Core.AppServer;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Validating stored address register items looks each HerId up again in the register; an item
    /// the register has no detail for is left out of the result.
    /// </summary>
    public class WcfAddressRegisterServiceMissingDetailTests
    {
        [Fact]
        public void AnItemTheRegisterHasNoDetailForIsLeftOut()
        {
            var register = new CallRecorder<IAddressregisterWebService>()
                .Answer(nameof(IAddressregisterWebService.GetDetails), args => new AddressregisterItemDetail(0, null));
            var service = new WcfAddressRegisterService(register.Instance, null, null, null, null);

            var validated = service.ValidateLocalItems(new List<IArItemLocal> { new AdrRegItemLocal { HerId = "81234" } });

            Assert.Empty(validated);
        }
    }
}
