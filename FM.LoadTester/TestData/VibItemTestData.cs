/*
 * Builds a shared pool of prescription items for load tests from the test patients' active lists,
 * then hands out random entries, renewable entries and newly built signed M1 and M5 items.
 * Initalize must run first: it loads the patients, collects LibItemInfo summaries, fetches full
 * items for the first ten, and keeps the first one as a template. GetSignedM1 and GetSignedM5 copy
 * that template and the loaded message XML, and give each result a new message id so that repeated
 * calls yield distinct messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.LoadTester.TestData
{
    internal class VibItemTestData : TestDataBase, IVibItemTestData
    {
        private readonly IPatientTestData patientTestData;
        private readonly IWcfVibService vibService;

        /// <summary>
        /// Template item fetched for the first summary; a non-null value marks the pool as loaded,
        /// and CloneVibItem copies from it.
        /// </summary>
        private VibItem vibItem;

        /// <summary>
        /// Signed message templates, read only through copies in GetSignedM1 and GetSignedM5.
        /// </summary>
        private MsgHead signedM1;
        private MsgHead signedM5;

        private static readonly object PadLock = new object();

        private readonly List<VibItemInfoBase> vibItemInfoItems = new List<VibItemInfoBase>();
        private readonly List<VibItem> vibItems = new List<VibItem>();

        public VibItemTestData(IPatientTestData patientTestData, IWcfVibService vibService)
        {
            this.patientTestData = patientTestData;
            this.vibService = vibService;
        }

        #region ITestData Members

        public void Initalize()
        {
            lock (PadLock)
            {
                if (vibItem != null)
                    return;

                patientTestData.Initalize();
                foreach (var patient in patientTestData.GetAllPatients())
                {
                    var vibItems = vibService.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patient.Id);
                    vibItemInfoItems.AddRange(vibItems.OfType<LibItemInfo>());
                    // Stops scanning patients once more than 100 summaries are held; each
                    // patient's whole list is added before the check, so the pool can exceed 100,
                    // e.g. 95 held plus 12 new gives 107.
                    if (vibItemInfoItems.Count > 100)
                        break;
                }

                if (vibItemInfoItems.Count == 0)
                    throw new Exception("No VibItems found for test patients");

                // Full items are fetched only for the first ten summaries, or fewer if the pool is
                // smaller, so GetVibItem and GetLibItem draw from at most ten items.
                for (int i = 0; i < Math.Min(10, vibItemInfoItems.Count); i++)
                {
                    vibItems.Add(vibService.GetVibItem(vibItemInfoItems[i].VibItemId, false));
                }

                // Fetches the first summary's item again as the template rather than reusing
                // vibItems[0].
                vibItem = vibService.GetVibItem(vibItemInfoItems[0].VibItemId, false);
                signedM1 = (MsgHead) LoadXmlResource("M1Signed.xml");
                signedM5 = (MsgHead) LoadXmlResource("M5Signed.xml");
            }
        }

        #endregion

        #region IVibItemTestData Members

        public VibItem GetVibItem()
        {
            return RandomHelper.GetRandomItemFromList(vibItems);
        }

        public VibItem GetLibItem()
        {
            VibItem vibItem = null;
            int iteration = 0;
            // Draws up to 101 times (iteration 0 through 100) until an item with IsLib is found,
            // and returns null if none is drawn.
            do
            {
                var item = RandomHelper.GetRandomItemFromList(vibItems);
                if (item != null && item.IsLib)
                    vibItem = item;

                if (vibItem != null)
                    break;
            } while (iteration++ < 100);

            return vibItem;
        }

        public VibItemInfoBase GetVibItemInfo()
        {
            return RandomHelper.GetRandomItemFromList(vibItemInfoItems);
        }

        public LibItemInfo GetLibItemInfo()
        {
            LibItemInfo vibItem = null;
            int iteration = 0;
            do
            {
                // The as-cast yields null for entries that are not LibItemInfo, so the loop keeps
                // drawing, up to 1001 times, and returns null if none matches.
                var item = RandomHelper.GetRandomItemFromList(vibItemInfoItems) as LibItemInfo;
                if (item != null)
                    vibItem = item;

                if (vibItem != null)
                    break;
            } while (iteration++ < 1000);

            return vibItem;
        }

        public VibItemInfoBase GetRenewableVibItem()
        {
            VibItemInfoBase item;
            int i = 0;
            // Draws up to 1001 times; if no drawn item has CanRenew set, the last drawn item is
            // returned anyway rather than null.
            do
            {
                item = RandomHelper.GetRandomItemFromList(vibItemInfoItems);
                if (item.CanRenew)
                    break;
            } while (i++ < 1000);
            return item;
        }

        public VibItem GetSignedM1()
        {
            // Copying the XML into a new element keeps the shared signedM1 template unchanged when
            // MsgId is overwritten below.
            var msgHead = (MsgHead) new XElement(signedM1.Untyped);

            msgHead.MsgInfo.MsgId = Guid.NewGuid().ToString();
            // Each clone gets a new Guid Id; the M5 data copied from the template is cleared so
            // the item appears as a pending M1 only.
            VibItem item = CloneVibItem();
            item.UpdateM1(msgHead);
            item.M5Info = null;
            item.CurrentState = VibItemStates.M1Pending;
            return item;
        }

        public VibItem GetSignedM5()
        {
            var item = GetSignedM1();
            item.CurrentState = VibItemStates.M5Pending;
            // Replaces the new Guid from CloneVibItem with the template item's Id.
            item.Id = vibItem.Id;

            var msgHead = (MsgHead) new XElement(signedM5.Untyped);
            msgHead.MsgInfo.MsgId = Guid.NewGuid().ToString();

            // DocumentId is set to the same new message id that was written into the M5 header.
            item.M5Info = new M5Info(msgHead)
                              {
                                  DocumentId = msgHead.MsgInfo.MsgId
                              };

            return item;
        }

        #endregion

        /// <summary>
        /// Copies the template's properties by assignment into a new item with a fresh Id;
        /// GetSignedM1 and GetSignedM5 then set the M1 and M5 data.
        /// </summary>
        private VibItem CloneVibItem()
        {
            var item = new VibItem
                           {
                               Id = Guid.NewGuid(),
                               CanUndo = vibItem.CanUndo,
                               PrescriptionCreateTime = vibItem.PrescriptionCreateTime,
                               TreatmentStartDate = vibItem.TreatmentStartDate,
                               TreatmentStop = vibItem.TreatmentStop,
                               RecalledRfDate = vibItem.RecalledRfDate,
                               RecalledRfComment = vibItem.RecalledRfComment,
                               PrescriptionType = vibItem.PrescriptionType,
                               PreviousVibItemId = vibItem.PreviousVibItemId,
                               HistoryGroupId = vibItem.HistoryGroupId,
                               IsHeadOfHistoryChain = vibItem.IsHeadOfHistoryChain,
                               MedicationWarningIgnoreList = vibItem.MedicationWarningIgnoreList,
                               ReplacedByNewHeadDate = vibItem.ReplacedByNewHeadDate,
                               PatientId = vibItem.PatientId,
                               InVib = vibItem.InVib,
                               NotImportedToVib = vibItem.NotImportedToVib,
                               CurrentState = vibItem.CurrentState,
                               StateChangeDate = vibItem.StateChangeDate,
                               PrescriptionProperties = vibItem.PrescriptionProperties,
                               VirkestoffList = vibItem.VirkestoffList,
                               DeliveryInfo = vibItem.DeliveryInfo,
                               ErrorInfo = vibItem.ErrorInfo,
                               M7Item = vibItem.M7Item,
                               M15Item = vibItem.M15Item,
                               M5Info = vibItem.M5Info,
                               ReseptStatus = vibItem.ReseptStatus,
                               SlvApplicationStatus = vibItem.SlvApplicationStatus,
                               IsSlvApplicationSent = vibItem.IsSlvApplicationSent,
                               SortedStrength = vibItem.SortedStrength,
                               DeletionInfo = vibItem.DeletionInfo,
                               AuthoringInfo = vibItem.AuthoringInfo,
                               IsTemplate = vibItem.IsTemplate,
                               DeliveryAgentId = vibItem.DeliveryAgentId,
                               DischargeDate = vibItem.DischargeDate,
                               ChangeReason = vibItem.ChangeReason,
                               RfReseptIsSeponertButNotRecalled = vibItem.RfReseptIsSeponertButNotRecalled
                           };
            return item;
        }
    }
}
