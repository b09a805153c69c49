/*
 * Edits system parameters through a stub admin service. GetConfig returns two parameters and one
 * AK element. Every other call is logged and answered with a given bool. An accepted save sends
 * only the changed parameter along with the AK elements, clears CanSave and sets
 * IsServerRestartPending. A refused save leaves both as they were.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.Admin;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The application server's system parameters (S34): only changed parameters are saved.
    /// </summary>
    public class SystemParameterTests
    {
        /// <summary>
        /// Arguments of each admin call other than GetConfig; the tests treat each entry as one
        /// save.
        /// </summary>
        private readonly List<object[]> saves = new List<object[]>();

        private S34EditSystemParameterViewModel Screen(bool saveAccepted)
        {
            var parameters = new Dictionary<string, ConfigurationDataItem>
            {
                { "Fest.WebServiceUrl", new ConfigurationDataItem("Fest.WebServiceUrl", "http://localhost/fest", ConfigurationDataItemGroup.FEST) },
                { "Rf.Name", new ConfigurationDataItem("Rf.Name", "RF", ConfigurationDataItemGroup.Reseptformidleren) }
            };
            var ak = new List<AKDataItem> { new AKDataItem { Id = "AK1", Type = default(AKElementType) } };
            var admin = Service.For<IGenericAdminService>(call =>
            {
                if (call.MethodName == "GetConfig")
                {
                    return new ConfigurationData(parameters, null, null, ak);
                }
                // Any method other than GetConfig counts as a save and is answered with
                // saveAccepted.
                saves.Add(call.Args);
                return saveAccepted;
            });
            return new S34EditSystemParameterViewModel(Service.For<IViewNavigator>(call => null), admin, Service.For<IMessageBoxPresenter>(call => null));
        }

        [Fact]
        public void Only_changed_parameters_are_saved()
        {
            var screen = Screen(true);
            // Nothing has been changed right after loading, so saving is off.
            Assert.False(screen.CanSave);

            screen.Parameters.Single(x => x.Constant == "Rf.Name").Value = "RF test";
            Assert.True(screen.CanSave);
            screen.Save();

            var save = Assert.Single(saves);
            // The first argument maps parameter names to new values; the unchanged
            // Fest.WebServiceUrl is left out.
            var values = (IDictionary<string, string>)save[0];
            Assert.Equal(new[] { "Rf.Name" }, values.Keys);
            Assert.Equal("RF test", values["Rf.Name"]);
            // The AK elements are sent keyed by id even though none was edited.
            Assert.Equal(new[] { "AK1" }, ((IDictionary<string, AKElementType>)save[1]).Keys);
            Assert.False(screen.CanSave);
            Assert.True(screen.IsServerRestartPending);
        }

        [Fact]
        public void A_refused_save_keeps_the_changes()
        {
            var screen = Screen(false);
            // Clearing a value to an empty string still counts as a change.
            screen.Parameters.Single(x => x.Constant == "Fest.WebServiceUrl").Value = "";

            screen.Save();

            Assert.Single(saves);
            // A false answer keeps the edit pending, so the same change can be saved again.
            Assert.True(screen.CanSave);
            Assert.False(screen.IsServerRestartPending);
        }
    }
}
