/*
 * Defines two report filters built on ItemsFilterBase. EventTypeFilter offers a fixed pair of
 * prescription event types, preselects them from the caller's defaults, and turns the checked
 * items into a list of Int16 codes for EventTypeFilterInfo. BrukerFilter starts with no items and
 * gains one only when its fetch command runs a prescriber search through the injected presenter
 * and a prescriber comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.Framework.I18N;
using VALMEBEX.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class EventTypeFilter : ItemsFilterBase<EventTypeFilterInfo, string>
    {
        public EventTypeFilter(Boolean isVisible, Boolean multipleSelection, IList<DefaultFilterItem> defaultFilterItems, Boolean isRequired)
            : base(I18N.S101EventTypeFilterHeading, isVisible, multipleSelection, isRequired, 2, true)
        {
            Name = "EventTypeFilter";


            // Each item Id is the numeric enum value as text, which GetFilterInfo parses back with
            // Int16.Parse. Preselection instead compares a default's FilterItem with the enum's
            // ToString, which is the member name, and also requires that default's IsSelected to
            // be true.
            short rxNew = (short)PrescriptionOperation.RxNew;
            AddItem(new SelectableIdFilterItem(rxNew.ToString(), I18N.S101EventTypeUndo, I18N.S101EventTypeUndo, true, SelectItem, defaultFilterItems.Any(x => x.FilterItem == (PrescriptionOperation.RxNew).ToString() && x.IsSelected)));

            short rxReject = (short)PrescriptionOperation.RxReject;
            AddItem(new SelectableIdFilterItem(rxReject.ToString(), I18N.S101EventTypeReject, I18N.S101EventTypeReject, true, SelectItem, defaultFilterItems.Any(x => x.FilterItem == (PrescriptionOperation.RxReject).ToString() && x.IsSelected)));
        }

        public override EventTypeFilterInfo GetFilterInfo()
        {
            // Returns an empty list rather than null when nothing is checked; with only the reject
            // item checked, the list holds just that one code.
            return new EventTypeFilterInfo
            {
                SelectedEventTypes = Items.Any(x => x.IsSelected)
                    ? Items.Where(x => x.IsSelected).Select(x => Int16.Parse(x.Id)).ToList()
                    : new List<Int16>()
            };
        }
    }

    public class BrukerFilter : ItemsFilterBase<BrukerFilterInfo, string>
    {
        private readonly IS17SearchInHerPresenter searchInHerPresenter;

        public BrukerFilter(IS17SearchInHerPresenter searchInHerPresenter,  Boolean isVisible, Boolean multipleSelection,Boolean isRequired, string filterHeading, string commandHeader)
            : base(filterHeading, isVisible, multipleSelection, isRequired, 10, true)
        {
            this.searchInHerPresenter = searchInHerPresenter;
            Name = "BrukerFilter";
            CommandHeader = commandHeader;
            // In this code, running the fetch command is the only way items are added to this
            // filter.
            FetchCommand = new ActionCommand(FetchUser);
            CanPopulate = true;
        }



        void FetchUser()
        {
            // CanPopulate is false while the search runs, and the finally block sets it back to
            // true even if the search throws.
            CanPopulate = false;

            try
            {
                var prescriber = searchInHerPresenter.SearchForPrescriber(true,null);
                // A null result or a prescriber without an Id adds nothing. Otherwise the Id value
                // becomes the item's text Id, and Name and Initials are passed along with it.
                if (prescriber != null && prescriber.Id.HasValue)
                {
					AddItem(new SelectableIdFilterItem(prescriber.Id.Value.ToString(), prescriber.Name, prescriber.Initials,false,null,false));
				}
            }
            finally
            {
                CanPopulate = true;
            }
        }
    }
}
