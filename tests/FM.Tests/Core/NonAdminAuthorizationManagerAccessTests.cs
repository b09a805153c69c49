/*
 * Checks that NonAdminAuthorizationManager refuses an authenticated, enabled user whose role list
 * is empty, and that it reaches this answer without calling the operation context helper at all.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel.Channels;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.Framework.Wcf;

    using Xunit;

    /// <summary>
    /// The authorization of the non-admin services: a caller who has no access to them is refused.
    /// </summary>
    public class NonAdminAuthorizationManagerAccessTests
    {
        [Fact]
        public void AnAuthenticatedUserWithoutAnyRoleIsRefused()
        {
            var user = new CallRecorder<IUserInformation>()
                .Answer("get_User", a => new User { UserName = "nobody", Enabled = true, Role = new List<string>() })
                .Answer("get_IsUserAuthenticated", a => true);
            var helper = new CallRecorder<IOperationContextHelper>();
            var locator = new ServiceLocatorFake().Add(user.Instance).Add(helper.Instance);
            var manager = new NonAdminAuthorizationManager(locator, new CheckUserPrivilege(null));
            Message message = null;

            Assert.False(manager.CheckAccess(null, ref message));
            // If the helper recorder holds no calls, the refusal came before the manager asked for
            // the privileges the message requires.
            Assert.Empty(helper.Calls);
        }
    }
}
