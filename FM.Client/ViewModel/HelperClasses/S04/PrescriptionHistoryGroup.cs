using System;
using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S01;
using FM.Common.ClientServerApi;
using FM.Common.Framework;

namespace FM.Client.ViewModel.HelperClasses.S04
{
	/// <summary>
	/// NB! In the list items the ListIndex property does not correspond with the index in the collection
	/// </summary>
	public class PrescriptionHistoryGroup : LibList, IPrescriptionHistoryGroup
	{
		private readonly IClock clock;
		private bool foundInconsistentData;
		private List<LibListItem> temporaryPrescriptionList;

		public PrescriptionHistoryGroup(string groupId, short? headerYear, IEnumerable<VibItemInfoBase> libItems, IContext context, IClock clock, IRfStatusInformationProvider rfStatusInformationProvider,
			ICaveTooltipDecorator caveTooltipDecorator, IStartWebBrowser startWebBrowser, IMedicationService medicationService, IMessageBoxPresenter messageBoxPresenter,
			IVibService vibService, ICheckUserPrivilege checkUserPrivilege, IDraftChainTextProvider draftChainTextProvider, IAkJournalService journalService, IUserService userService,
			View.Presenters.IS27SpecifyReasonForDiscontinuationPresenter s27Presenter, S00.IRfQueryHandler rfQueryHandler)
			: base(
				libItems, context, clock, rfStatusInformationProvider, caveTooltipDecorator, startWebBrowser, medicationService, messageBoxPresenter, vibService, checkUserPrivilege, journalService, true, draftChainTextProvider, userService, s27Presenter, rfQueryHandler)
		{
			this.clock = clock;
			temporaryPrescriptionList = new List<LibListItem>(Items);

            UpdateHeaderSummary();
			GroupId = groupId;
			HeaderYear = headerYear;
			
		}

		public string GroupId { get; set; }

		public string HeaderMainText { get; set; }

		public string ExtraInfoHeader { get; set; }

		public short? HeaderYear { get; set; }

        public IEnumerable<TItem> Prescriptions<TItem>()
        {
            return new List<LibListItem>(Items) as IEnumerable<TItem>;
        }

		private void UpdateHeaderSummary()
		{
			var lineNumber = 3;
			var summaryHeaders = new string[4];

			// Runs for 12, 9, 6 and 3 months in that order and stores the lines at index 3 down to
			// 0, so index 0 holds the 3-month line.
			for (int i = 12; i >= 3; i -= 3)
			{
				// find sum and unit for historical periods
				var summaryLine = I18N.S04SummaryTemplate(i, GetAmountAndAmountUnitForLastXMonths(i));

				// first summary line contains the word "Last"
				if (i == 3)
				{
					summaryLine = String.Format("{0} {1}", I18N.S04SummaryLast, summaryLine);
				}

				// The flag is reset after each line is built, so each later period is judged on
				// its own.
				summaryHeaders[lineNumber--] = summaryLine;
				foundInconsistentData = false;
			}

			// extra info header contains first summary line
			ExtraInfoHeader = String.Format("{0}", summaryHeaders[++lineNumber]);
            // Appends the longer periods in turn, and stops once a line contains the inconsistent
            // text or all four lines are used.
            while(ExtraInfoHeader.Contains(I18N.S04SummaryInconsistent) == false && lineNumber < 3)
            {
                 ExtraInfoHeader = String.Format("{0}; {1}", ExtraInfoHeader, summaryHeaders[++lineNumber]);
            }

			// medicationheader contains medication name
			HeaderMainText = String.Format("{0}", Items.First().Item.NavnFormStyrke);
		}

		private string GetAmountUnit()
		{
			if (temporaryPrescriptionList.Count == 0) return null;

			// check unit
			var drugPackUnit = temporaryPrescriptionList.First().Item.AmountUnit;

			// medications without amount not displayed anywhere else in client, but might when printing
			if (string.IsNullOrEmpty(drugPackUnit))
			{
				foundInconsistentData = true;
				return null;
			}

			// The unit is taken from the first item; any item without a unit or with a different
			// unit marks the data as inconsistent.
			foundInconsistentData = temporaryPrescriptionList.Where(item => string.IsNullOrEmpty(item.Item.AmountUnit) || item.Item.AmountUnit != drugPackUnit).Select(item => 1).Count() > 0;

			return drugPackUnit;
		}

		private string GetAmountAndAmountUnitForLastXMonths(int numberOfMonths)
		{
			if (foundInconsistentData) return null;

			// The list is filtered in place, which only works because the periods are requested
			// from longest to shortest. For example, after the 12-month pass, the 9-month pass
			// narrows those same items further.
			temporaryPrescriptionList = temporaryPrescriptionList.Where(item => ((VibItemInfoBase)item.Item).PrescriptionIssueDate >= clock.Today.AddMonths(-numberOfMonths)).ToList();

			var drugPackUnit = GetAmountUnit();

			// check units
			if (string.IsNullOrEmpty(drugPackUnit) && !foundInconsistentData) return I18N.S04SummaryEmpty;

			foundInconsistentData = foundInconsistentData || temporaryPrescriptionList.Where(item => item.Item.Amount == null).Select(item => 1).Count() > 0;
			// If any remaining item lacks an amount, no sum is shown for this period.
			if (foundInconsistentData) return I18N.S04SummaryInconsistent;

			// add amounts
			var sum = temporaryPrescriptionList.Select(item => item.Item.Amount).Sum();

			return String.Format("{0} {1}", sum, drugPackUnit);
		}
	}
}
