namespace FM.Tests.Core
{
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Businesslogic.Templates;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Prescription protocols and the templates they may use include the global ones only for a signed-in user who
    /// may see global templates (not a read-only user). The repositories and the signed-in user come from recorders.
    /// </summary>
    public class ManagePrescriptionProtocolsTests
    {
        private static bool GlobalsAskedFor(string role, bool authenticated)
        {
            var protocols = new CallRecorder<IPrescriptionProtocolRepository>();
            var users = new CallRecorder<IUserRepository>().Answer("GetUserByUserId", a => new User { Role = new List<string> { role } });
            var signedIn = new CallRecorder<IUserInformation>().Answer("get_IsUserAuthenticated", a => authenticated);
            var manager = new ManagePrescriptionProtocols(protocols.Instance, users.Instance, signedIn.Instance, new CheckUserPrivilege(null));

            manager.Get(null);
            manager.GetAvailableLibTemplates(null);

            var flags = protocols.Calls.Select(c => (bool)c.Item2[1]).Distinct().ToList();
            Assert.Single(flags);
            return flags[0];
        }

        [Fact]
        public void GlobalProtocolsAreShownOnlyToSignedInUsersWhoAreNotReadOnly()
        {
            Assert.True(GlobalsAskedFor(User.Roles.Doctor, authenticated: true));
            Assert.False(GlobalsAskedFor(User.Roles.ReadOnly, authenticated: true));
            Assert.False(GlobalsAskedFor(User.Roles.Doctor, authenticated: false));
        }
    }
}
