/*
 * Builds the list of LibListItem rows from a set of vib items and hands each row the shared
 * services and callbacks. Items are kept when they are Lib items or when the list is a history
 * list. Kept items are ordered by the standard Lib sort when in vib and by RF ATC code otherwise,
 * and that order gives each row its DefaultSorting. CustomSorting is the item's position in a
 * name-sorted list; items not in vib use a list sorted by name and issue date.
 * RaiseItemChangedForAllItems sends a change notification through every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S00;

using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Sorters;

namespace FM.Client.ViewModel.HelperClasses.S01
{
    using FM.Client.ViewModel.HelperClasses.Common;

    using FM.Common.ClientServerApi;
    using FM.Common.Framework;
    using FM.Common.Framework.I18N;
    using FM.Common.Sorters;

    public class LibList : VibListBase<LibList, LibListItem, LibItemInfo>
    {
        public LibList(
            IEnumerable<VibItemInfoBase> vibItems, 
            IContext context, 
            IClock clock, 
            IRfStatusInformationProvider rfStatusInformationProvider, 
            ICaveTooltipDecorator caveTooltipDecorator, 
            IStartWebBrowser startWebBrowser, 
            IMedicationService medicationService, 
            IMessageBoxPresenter messageBoxPresenter, 
            IVibService vibService, 
            ICheckUserPrivilege checkUserPrivilege, 
            IAkJournalService journalService, 
            bool isHistoryList, 
            IDraftChainTextProvider draftChainTextProvider,
            IUserService userService,
            IS27SpecifyReasonForDiscontinuationPresenter s27Presenter,
            IRfQueryHandler rfQueryHandler = null, 
            Action<LibListItem, Guid, bool> whenShowPrescriptionAndDeliveryMsgDetailsClicked = null, 
            LibCommentEditorSettings libCommentEditorSettings = null, 
            Action<VibItemInfoBase> addToLib = null, 
            Func<bool, bool, bool, bool> stopAction = null, 
            Action<Guid, bool> removeFromLib = null, 
            Action<Guid, Guid, string> renew = null, 
            Action preparationAction = null, 
            Action<Guid> showWarnings = null, 
            Action<bool> updateCounters = null, 
            bool isReadOnly = false, 
            Action<LibListItem, Guid, string> linkToLib = null, 
            Action updateM253DeliveryModeChangesToSeen = null,
            double? forceDoseringWidth = null,
            bool isInVib = true,
            Action<Guid, string> addToUndoables = null)
        {
            // Counter for DefaultSorting, giving 0, 1, 2 and so on in the filtered order.
            int defaultSorting = 0; 
            this.Context = context;
            // Cast throws if a kept element is not a LibItemInfo, which history lists make
            // possible because they keep non-Lib items. libItems is a deferred query, so Count and
            // the foreach each enumerate it again.
            var libItems = isInVib ? vibItems
                                           .Where(vibItemBase => vibItemBase.IsLib || isHistoryList)
                                           .Cast<LibItemInfo>()
                                           .OrderByStandardLibSorting()
                                   : vibItems
                                           .Where(vibItemBase => vibItemBase.IsLib || isHistoryList)
                                           .Cast<LibItemInfo>()
                                           .OrderByRfAtcCode();
            // Both sorted copies are built once before the loop, so each FindIndex searches a
            // fixed list.
            var libItemsSortedByMedicineName = libItems.OrderByMedicineName().ToList();
            var libItemsSortedByMedicineNameAndIssueDate = libItems.OrderByMedicineNameAndIssueDate().ToList();
            // With zero or one item, the link callback is replaced by null, so no row receives it.
            linkToLib = libItems.Count() <= 1 ? null : linkToLib;
            foreach (LibItemInfo libItem in libItems)
            {
                var libListItem = new LibListItem(
                    libItem, 
                    this.I18N, 
                    context, 
                    clock, 
                    rfStatusInformationProvider, 
                    preparationAction, 
                    showWarnings, 
                    caveTooltipDecorator,
                    startWebBrowser,
                    medicationService,
                    messageBoxPresenter,
                    vibService,
                    journalService,
                    addToLib, 
                    stopAction, 
                    removeFromLib, 
                    renew, 
                    updateCounters,
                    linkToLib,
                    checkUserPrivilege,
                    draftChainTextProvider,
                    userService,
                    s27Presenter,
                    isReadOnly,
                    updateM253DeliveryModeChangesToSeen,
                    forceDoseringWidth,
                    rfQueryHandler, 
                    whenShowPrescriptionAndDeliveryMsgDetailsClicked, 
                    libCommentEditorSettings,
		            addToUndoables);
                // For example, the third row in the filtered order gets 2.
                libListItem.DefaultSorting = defaultSorting++;
                // Rows in vib take their rank from the name-sorted list. Other rows take it from
                // the list sorted by name and issue date.
                if (libItem.InVib)
                {
                    // The rank is the index of the first entry whose LegemiddelId,
                    // FreeTextMedicationId and PreparationId all match. The item always matches
                    // itself, so the index is never negative. Items sharing all three ids share
                    // the first one's index.
                    libListItem.CustomSorting =
                libItemsSortedByMedicineName.FindIndex(
                    x =>
                    x.LegemiddelId == libItem.LegemiddelId && x.FreeTextMedicationId == libItem.FreeTextMedicationId
                    && x.PreparationId == libItem.PreparationId);
                }
                else
                {
                    libListItem.CustomSorting = libItemsSortedByMedicineNameAndIssueDate.FindIndex(x => x.LegemiddelId == libItem.LegemiddelId && x.FreeTextMedicationId == libItem.FreeTextMedicationId && x.PreparationId == libItem.PreparationId);
                }
                this.Add(libListItem);
            }
        }

        /// <summary>
        /// Calls ItemChanged on every row in list order, so bindings refresh without rebuilding the
        /// list.
        /// </summary>
        public void RaiseItemChangedForAllItems()
        {
            foreach (var item in Items)
            {
                item.ItemChanged();
            }
        }
    }
}
