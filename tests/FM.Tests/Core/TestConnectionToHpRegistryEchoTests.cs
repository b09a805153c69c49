namespace FM.Tests.Core
{
    using FM.Common.ClientServerApi.Admin;
    using FM.Core.AppServer;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The connection test to the health personnel register pings it with a fresh guid: a reply
    /// that echoes the guid means the register was reached and the login accepted.
    /// </summary>
    public class TestConnectionToHpRegistryEchoTests
    {
        [Fact]
        public void AnEchoedGuidReportsAWorkingConnection()
        {
            var webService = new CallRecorder<ITestConnectionToHpRegistryWebService>()
                .Answer(nameof(ITestConnectionToHpRegistryWebService.Ping), args => "Pong: " + args[0]);

            var result = new TestConnectionToHpRegistry(webService.Instance).TestConnection("http://localhost/hpr", "user", "password");

            Assert.Equal(TestConnectionResult.Success, result.Result);
        }
    }
}
