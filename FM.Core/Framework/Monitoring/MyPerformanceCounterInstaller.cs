/*
 * Installer that recreates the performance counter category used by PerformanceCounterManager,
 * with one 32-bit item counter for every type and state pair the manager lists.
 */
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using FM.Common.Framework.Logging;

namespace FM.Core.Framework.Monitoring
{
    [RunInstaller(true)]
    public class MyPerformanceCounterInstaller : Installer
    {
        /// <summary>
        /// All work happens in the constructor, so an existing category is deleted as soon as the
        /// installer tool instantiates this class, before the Install phase runs.
        /// </summary>
        public MyPerformanceCounterInstaller()
        {
            // delete existing counters and category
            if (PerformanceCounterCategory.Exists(PerformanceCounterManager.CategoryName))
            {
                PerformanceCounterCategory.Delete(PerformanceCounterManager.CategoryName);
            }

            // create new counters
            var counterDataCollection = new CounterCreationDataCollection();
            foreach (var counterTypeAndStates in PerformanceCounterManager.GetAllCounters())
            {
                foreach (var state in counterTypeAndStates.States)
                {
                    // Names match those the manager opens at runtime, e.g. type "Received async"
                    // with Pending gives "Received async Pending"; the current table yields 26
                    // counters.
                    string name = PerformanceCounterManager.GetCounterName(counterTypeAndStates.Type, state);
                    counterDataCollection.Add(new CounterCreationData(name, "", PerformanceCounterType.NumberOfItems32));
                }
            }

            // UninstallAction.Remove deletes the whole category again when the product is
            // uninstalled.
            var categoryCreation = new PerformanceCounterInstaller
                                       {
                                           CategoryName = PerformanceCounterManager.CategoryName,
                                           CategoryHelp = PerformanceCounterManager.CategoryHelp,
                                           CategoryType = PerformanceCounterCategoryType.SingleInstance,
                                           UninstallAction = UninstallAction.Remove
                                       };

            categoryCreation.Counters.AddRange(counterDataCollection);
            Installers.Add(categoryCreation);
        }
    }
}
