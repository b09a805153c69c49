namespace FM.Tests.Core
{
    using System.ServiceModel.Channels;

    using FM.Common.ClientServerApi;
    using FM.Common.ClientServerApi.AuthorizationExtensions;
    using FM.Common.DataModel;
    using FM.Core.Framework.Wcf;

    using Xunit;

    /// <summary>
    /// The privileges a call to the server requires (NonAdminAuthorizationManager asks the operation context helper):
    /// those its service contract is marked with. A call through the generic request service counts as a call of the
    /// interface its Request names; the buffered request can still be read whole afterwards.
    /// </summary>
    public class OperationContextHelperTests
    {
        [RequiredPrivilege(Privileges.ManageFestUpdates)]
        public interface IGuardedProbe
        {
        }

        private static MessageBuffer Call(string action, object body) =>
            Message.CreateMessage(MessageVersion.Soap11, action, body).CreateBufferedCopy(int.MaxValue);

        [Fact]
        public void ARequestForAMarkedInterfaceRequiresItsPrivilegeAndAPlainContractNone()
        {
            var helper = new OperationContextHelper();
            var guarded = Call("http://tempuri.org/IWcfRequestService/Invoke", new Request { InterfaceName = typeof(IGuardedProbe).AssemblyQualifiedName, MethodName = "Any" });
            var plain = Call("http://tempuri.org/IWcfVibService/LoadVib", "patient");

            Assert.Equal(new[] { CodingSystems.UserPrivileges.ManageFestUpdates.V }, helper.GetRequiredPrivilegesForService(guarded));
            Assert.Empty(helper.GetRequiredPrivilegesForService(plain));
            Assert.Equal(typeof(IGuardedProbe).AssemblyQualifiedName, helper.CreateMessageFromMessageBuffer(guarded).GetBody<Request>().InterfaceName);
        }
    }
}
