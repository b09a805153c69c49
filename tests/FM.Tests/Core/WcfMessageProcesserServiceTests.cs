/*
 * Checks that reprocessing a paper-prescription delivery report hands on the entry in its state
 * after the report's handler has run. The recorded handler changes the shared storedState when
 * ProcessMessage is called. The recorded GetVibItem builds each item from that state, so an item
 * read after the handler shows RecalledRf and one read before shows InRf. The test then looks at
 * which item reached the wrapper.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core;
    using FM.Core.AppServer;
    using FM.Core.Framework;
    using FM.Core.Repositories;

    using Xunit;

    using UtleveringsrapportFastlege = FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege;

    /// <summary>
    /// Reprocessing a paper-prescription delivery report onto another entry.
    /// </summary>
    [Collection("ObjectFactory")]
    public class WcfMessageProcesserServiceTests
    {
        /// <summary>
        /// An M8 head holding a delivery report with Papirresept true and Annullering false; every
        /// item GetVibItem returns carries it as an M8 item.
        /// </summary>
        private const string PaperDeliveryReport =
            "<MsgHead xmlns='http://www.kith.no/xmlstds/msghead/2006-05-24'><Document><RefDoc><MsgType V='XML'/><Content>" +
            "<UtleveringsrapportFastlege xmlns='http://www.kith.no/xmlstds/eresept/m8/2013-10-08'>" +
            "<Utlevering xmlns='http://www.kith.no/xmlstds/eresept/utlevering/2013-10-08'><Utleveringsdato>2024-01-02</Utleveringsdato><Annullering>false</Annullering></Utlevering>" +
            "<Papirresept>true</Papirresept></UtleveringsrapportFastlege></Content></RefDoc></Document></MsgHead>";

        [Fact]
        public void TheReprocessedEntryIsReturnedAsStoredAfterTheReportWasAttached()
        {
            ApplicationServerBootstrapper.Bootstrap();
            // Shared by both recorders: InRf until the handler's ProcessMessage runs, RecalledRf
            // after it.
            var storedState = VibItemStates.InRf;
            var handler = new CallRecorder<IMessageHandler<UtleveringsrapportFastlege>>().Answer("ProcessMessage", args => { storedState = VibItemStates.RecalledRf; return null; });
            // Each call builds a new item with the requested id and the state at the time of the
            // call, so the item's state shows when it was read.
            var vibService = new CallRecorder<IWcfVibService>().Answer("GetVibItem", args =>
            {
                var item = new VibItem { Id = (Guid)args[0], CurrentState = storedState, DeliveryInfo = new DeliveryInfo() };
                item.DeliveryInfo.M8Items.Add(new M8Item(XElement.Parse(PaperDeliveryReport)));
                return item;
            });
            var wrapper = new CallRecorder<IWrapVibItemsIntoVibItemInfo>();
            // The locator answers every Get with the recorded handler, whatever type is asked for.
            var service = new WcfMessageProcesserService(new CallRecorder<IServiceLocator>().Answer("Get", args => handler.Instance).Instance, vibService.Instance,
                new CallRecorder<IPrescriptionMessageRepository>().Instance, wrapper.Instance, new CallRecorder<IM96CacheRepository>().Instance,
                new CallRecorder<IInstitutionInformation>().Instance, new CallRecorder<IM95PeriodsRepository>().Instance);

            service.ReprocessM8Message(Guid.NewGuid(), Guid.NewGuid());

            // The first WrapSingleVibItem call's first argument is the entry the service wraps;
            // RecalledRf there means it was read after ProcessMessage ran.
            var reprocessed = (VibItem)wrapper.Calls.First(call => call.Item1 == "WrapSingleVibItem").Item2[0];
            Assert.Equal(VibItemStates.RecalledRf, reprocessed.CurrentState);
        }
    }
}
