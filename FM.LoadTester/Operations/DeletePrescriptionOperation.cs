/*
 * Replays deleting a prescription through the VIB service. Initialize loads the VIB item test
 * data, and each Run takes an item's info from that data, reads the item and then deletes it by
 * the same id.
 */
using FM.Common.ClientServerApi;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations
{
    /// <summary>
    /// Replays deleting a prescription from the patient's medication list (VIB).
    /// </summary>
    public class DeletePrescriptionOperation : IDeletePrescriptionOperation
    {
        private readonly IWcfVibService vibService;
        private readonly IVibItemTestData vibItemTestData;

        public DeletePrescriptionOperation(IWcfVibService vibService, IVibItemTestData vibItemTestData)
        {
            this.vibService = vibService;
            this.vibItemTestData = vibItemTestData;
        }

        public void Initialize()
        {
            vibItemTestData.Initalize();
        }

        public void Run()
        {
            var vibItemInfo = vibItemTestData.GetVibItemInfo();
            // Reading the item first makes each run cost one read and one delete against the
            // server, not the delete alone.
            vibService.GetVibItem(vibItemInfo.VibItemId, false);
            vibService.DeleteFromVib(vibItemInfo.VibItemId, null);
        }
    }
}
