/*
 * Checks that saving the organization update screen, after its stored configuration failed to
 * load, neither throws nor calls SaveConfig. The update service stub answers LoadConfig by calling
 * its callback with an unsuccessful result, and it counts SaveConfig calls. The navigator hands
 * out a context whose responsible institution is a new Institution.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The organization update screen (S63) when its stored settings could not be read.
    /// </summary>
    public class S63OrganizationUpdateSaveTests
    {
        [Fact]
        public void Saving_before_a_time_is_picked_does_not_fail_and_stores_nothing()
        {
            var saves = 0;
            var updates = Service.For<IOrganizationUpdateService>(call =>
            {
                switch (call.MethodName)
                {
                    // The callback in the first argument runs at once with Successful false, so
                    // the screen never receives stored settings or a picked time.
                    case "LoadConfig":
                        ((Action<IResult<OrganizationUpdateConfigurationData>>)call.Args[0])(new Result<OrganizationUpdateConfigurationData> { Successful = false });
                        break;
                    case "SaveConfig":
                        saves++;
                        break;
                }
                return null;
            });
            var context = Service.For<IContext>(call => call.MethodName == "get_ResponsibleInstitution" ? new Institution() : Service.Default(call));
            var navigator = Service.For<IViewNavigator>(call => call.MethodName == "get_CurrentContext" ? context : Service.Default(call));
            var screen = new S63OrganizationUpdateViewModel(navigator, updates);

            screen.SaveChanges();

            // An exception from SaveChanges would already have failed the test; this checks that
            // no save reached the service.
            Assert.Equal(0, saves);
        }
    }
}
