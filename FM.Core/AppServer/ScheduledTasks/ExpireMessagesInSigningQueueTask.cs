namespace FM.Core.AppServer.ScheduledTasks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using VALMEBEX.Common.DataModel;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using FM.Core.Businesslogic;
    using FM.Core.Businesslogic.StateMachine;
    using FM.Core.Framework.Logging;
    using FM.Core.Framework.ScheduleManager;
    using FM.Core.Repositories;
    
    /// <summary>
    /// This task expires M1 and M5 messages that haven't been signed within the
    /// signing queue's expire time.
    /// </summary>
    public class ExpireMessagesInSigningQueueTask : ITask
    {
        #region Constants and Fields

        /// <summary>
        /// The task name.
        /// </summary>
        private const string TaskName = "Expire M1 and M5 messages in SigningQueue";

        /// <summary>
        /// The service locator that helps create new instances of classes implementing the IService interface.
        /// </summary>
        private readonly IServiceLocator locator;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Instantiates a new instance of the ExpireMessagesInSigningQueue task.
        /// </summary>
        /// <param name="locator">The service locator. </param>
        public ExpireMessagesInSigningQueueTask(IServiceLocator locator)
        {
            this.locator = locator;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        public string Name
        {
            get
            {
                return TaskName;
            }

            // Assignments are ignored. The name is always the constant TaskName.
            set
            {
            }
        }

        public bool UseTransactionScope => true;

        #endregion

        #region Public Methods

        /// <summary>
        /// Initializes the task. called once after creation where you can initialize needed components
        /// and start clean up task etc.
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// 1. Loop through all patientIds in the SigningQueueTable with items registered earlier than the expire time
        /// 2. For each patient get the expired M1 or M5 items in the SigningQueue
        /// 3. If there are expired items, call ExpireM1 or ExpireM5 on them
        /// </summary>
        public void Run()
        {
            var queueRepo = this.locator.Get<ISigningQueueRepository>();
            var vibRepo = this.locator.Get<IVibItemRepository>();
            var clock = this.locator.Get<IClock>();
            var sqm = this.locator.Get<ISigningQueueManager>();
            var smProvider = this.locator.Get<IStateMachineProvider>();
            var log = this.locator.Get<ILog>();
            var mailBoxRepository = this.locator.Get<IInboxRepository>();

            // The cutoff is the current time minus the expiry window. For example, with an expiry
            // time of 72 hours and a current time of 12:00 on day 4, the cutoff is 12:00 on day 1.
            // Only items registered before that moment are considered.
            var earlierThan = clock.Now.AddHours(-sqm.ExpireTimeInHours);
            
            var patientIds = queueRepo.GetPatientIdsHavingItemRegisteredEarlierThan(earlierThan);
            foreach (var patientId in patientIds)
            {
                bool expiredItemsInPatientQueue = false;
                var expiredVibItems = GetExpiredItemsForPatient(patientId, sqm, vibRepo, log);
                foreach (var expiredVibItem in expiredVibItems)
                {
                    ExpireVibItem(expiredVibItem, smProvider, log);
                    expiredItemsInPatientQueue = true;
                }

                // The queue is only re-read for patients where at least one item was passed to
                // ExpireVibItem. That call swallows its own errors, so the flag can be set even
                // when no state actually changed.
                if (expiredItemsInPatientQueue)
                {
                    // The queue manager is re-pointed at this patient because
                    // GetExpiredItemsForPatient already used it. That call may have left it on a
                    // patient whose load failed, so it must be set again before reading the queue
                    // after expiry.
                    sqm.SetPatient(patientId, false, null);
                    var allItems = sqm.GetItems();
                    // All on an empty sequence is true. So if expiring emptied the patient's queue
                    // completely, the unsent-prescription notices are still marked as read.
                    if (allItems.All(x => x.CurrentState == VibItemStates.Draft))
                    {
                        mailBoxRepository.MarkItemsAsReadBySubject(
                            patientId, 
                            new List<CodedString> { CodingSystems.MailBoxItemSubject.DoctorHasUnsentUnprintedPrescriptions });
                    }                    
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks whether the VibItem can expire as M1 or M5 and sets the state to ExpiredM1 or ExpiredM5. 
        /// </summary>
        /// <param name="vibItem">A VibItem.</param>
        /// <param name="smp">The StateMachineProvider that will set the state.</param>
        /// <param name="log">The Log component.</param>
        private static void ExpireVibItem(VibItem vibItem, IStateMachineProvider smp, ILog log)
        {
            try
            {
                var stateMachineActions = smp.GetStateMachineForItem(vibItem);
                // M1 is checked before M5. An item that allows both transitions is expired as M1
                // only.
                if (stateMachineActions.CanExpireM1)
                {
                    stateMachineActions.ExpireM1();
                }
                else if (stateMachineActions.CanExpireM5)
                {
                    stateMachineActions.ExpireM5();
                }
            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so one item that cannot be expired does not
                // stop the remaining items or patients from being processed.
                log.Trace(new ErrorWhenExpiringVibItems(ex), false);
            }
        }

        /// <summary>
        /// Gets the expired items in the patient's signing queue. 
        /// </summary>
        /// <param name="patient">A patient Id.</param>
        /// <param name="sqm">An instance of ISigningQueueManager.</param>
        /// <param name="vibRepo">An instance of IVibItemRepository.</param>
        /// <param name="log">The Log component.</param>
        /// <returns>A list of VibItems.</returns>
        private static IEnumerable<VibItem> GetExpiredItemsForPatient(Guid patient, ISigningQueueManager sqm, IVibItemRepository vibRepo, ILog log)
        {
            var vibItems = new List<VibItem>();
            try
            {
                sqm.SetPatient(patient, false, null);
                var expiredItems = sqm.GetExpiredItems();

                // An entry that has both ids set yields only its M1 id. Entries with neither id
                // are dropped here.
                var vibIds = from item in expiredItems 
                             where item.M1VibItemId != Guid.Empty || item.M5VibItemId != Guid.Empty 
                             select item.M1VibItemId != Guid.Empty ? item.M1VibItemId : item.M5VibItemId;
                
                // The repository is skipped when there are no ids. This avoids a load call with an
                // empty id list.
                if (vibIds.Any())
                {
                    vibItems = vibRepo.LoadVibItemForSigningByIds(vibIds.ToList()).ToList();
                }
                
                // These items come already attached to the queue entries and are not loaded
                // through the repository. They are appended after the loaded ones, so the same
                // item may appear twice.
                IEnumerable<VibItem> expiredM5RfVibItems = from item in expiredItems
                                                           where item.M5VibItemRf != null
                                                           select item.M5VibItemRf.VibItem;
                vibItems.AddRange(expiredM5RfVibItems);
            }
            catch (Exception ex)
            {
                // If any step fails, whatever was collected before the failure is still returned,
                // and that may be an empty list. The caller treats an empty result as nothing to
                // expire.
                log.Trace(new ErrorWhenLoadingExpiredVibItems(ex), false);
            }

            return vibItems;
        }

        #endregion
    }
}
