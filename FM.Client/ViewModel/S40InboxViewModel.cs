/*
 * This view model backs an inbox screen that lists mailbox notifications for one doctor or
 * dentist, or for all of them. On each context change it rebuilds the tab list, the date-span and
 * subject filters and the unread-only flag, reading them from the current user's inbox
 * preferences. It then registers FetchInbox as the callback for the four filter properties and
 * requests the user list, whose callback sets SelectedUser. Each fetch writes the filters back
 * into those preferences, clears the grid and asks the inbox service for items. The results become
 * grid rows that can mark items read, show details, open a patient or start operation-supplier
 * registration.
 */
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S40;
using FM.Common.DataModel;
using FM.Common.DataModel.Inbox;
using FM.Common.Framework;
using FM.Common.WhatsNew;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using FM.Client.Components;
using FM.Client.Model;
using System.Windows;
using System.Windows.Data;
using FM.Common.ClientServerApi;
using Navigation = FM.Common.DataModel.Inbox.Navigation;
using StructureMap;
using VALMEBEX.Client.Framework;
using IContext = FM.Client.Framework.IContext;

namespace FM.Client.ViewModel
{
	[HelpContext(HelpContexts.ScreenS40)]
	public class S40InboxViewModel : ReportTabBase<S40InboxViewModel>, IContextChangeParticipant
	{
		private Visibility unreadimagevisibility;
		private IList<InboxTimeSpan> datespans;
		private InboxTimeSpan selecteddatespan;
		private IList<Tuple<string, IList<CodedString>>> subjects;
		private Tuple<string, IList<CodedString>> selectedsubject;
		/// <summary>
		/// Sentinel for the "everything" subject entry. Its code list is null, and FetchInbox
		/// compares SelectedSubject to it by reference to mean "no subject filter". The same
		/// instance must also be the one placed in Subjects.
		/// </summary>
		private readonly Tuple<string, IList<CodedString>> everythingSubject;
		private bool showunreadonly;
		/// <summary>
		/// Replaced with a new collection on every context change, then cleared and refilled by
		/// each fetch.
		/// </summary>
		private ObservableCollection<InboxDataGridItem> items;
		private InboxDataGridItem selecteditem;
		private DataProgressState itemsdataprogressstate;
		private readonly IInboxService service;
		private readonly IClock clock;
		private readonly IViewNavigator navigator;
		private readonly IContextBuilder contextBuilder;
		private readonly IPatientService patientService;
		private readonly IMainViewProvider mainViewProvider;
		private readonly IUserService userService;
		private readonly IHelpManager helpManager;
		private readonly IMessageBoxPresenter messageBox;
		private readonly IReadWhatsNewText whatsNew;
		private readonly ICheckUserPrivilege checkUserPrivilege;
		private readonly IUsageLogService usageLogService;
		private readonly IKnowWhenToShowOperationSupplierWarning knowWhenToShowOperationSupplierWarning;
		private readonly IS107RegisterOperationSupplierPresenter s107RegisterOperationSupplierPresenter;
		private bool guienabled;
		private string overviewtext;
		private string latestnotificationreceived;
		private IList<UserTupleComboboxItem> users;
		private UserTupleComboboxItem selecteduser;

		public Visibility UnreadImageVisibility
		{
			get { return unreadimagevisibility; }
			set
			{
				unreadimagevisibility = value; 
				RaisePropertyChanged("UnreadImageVisibility");
			}
		}

		public IList<InboxTimeSpan> DateSpans
		{
			get { return datespans; }
			set
			{
				datespans = value; 
				RaisePropertyChanged("DateSpans");
			}
		}

		public InboxTimeSpan SelectedDateSpan
		{
			get { return selecteddatespan; }
			set
			{
				selecteddatespan = value; 
				RaisePropertyChanged("SelectedDateSpan");
			}
		}

		public IList<Tuple<string, IList<CodedString>>> Subjects
		{
			get { return subjects; }
			set
			{
				subjects = value; 
				RaisePropertyChanged("Subjects");
			}
		}

		public Tuple<string, IList<CodedString>> SelectedSubject
		{
			get { return selectedsubject; }
			set
			{
				selectedsubject = value; 
				RaisePropertyChanged("SelectedSubject");
			}
		}

		public bool ShowUnreadOnly
		{
			get { return showunreadonly; }
			set
			{
				showunreadonly = value; 
				RaisePropertyChanged("ShowUnreadOnly");
			}
		}

		public ObservableCollection<InboxDataGridItem> Items
		{
			get { return items; }
			set
			{
				items = value; 
				RaisePropertyChanged("Items");
			}
		}

		public InboxDataGridItem SelectedItem
		{
			get { return selecteditem; }
			set
			{
				selecteditem = value; 
				RaisePropertyChanged("SelectedItem");
			}
		}

		public DataProgressState ItemsDataProgressState
		{
			get { return itemsdataprogressstate; }
			set
			{
				itemsdataprogressstate = value; 
				RaisePropertyChanged("ItemsDataProgressState");
			}
		}

		public bool GuiEnabled
		{
			get { return guienabled; }
			set
			{
				guienabled = value;
				RaisePropertyChanged("GuiEnabled");
			}
		}

		public string OverviewText
		{
			get { return overviewtext; }
			set
			{
				overviewtext = value; 
				RaisePropertyChanged("OverviewText");
			}
		}

		public string LatestNotificationReceived
		{
			get { return latestnotificationreceived; }
			set
			{
				latestnotificationreceived = value; 
				RaisePropertyChanged("LatestNotificationReceived");
			}
		}

		public IList<UserTupleComboboxItem> Users
		{
			get { return users; }
			set
			{
				users = value;
				RaisePropertyChanged("Users");
			}
		}

		public UserTupleComboboxItem SelectedUser
		{
			get { return selecteduser; }
			set
			{
				selecteduser = value;
				RaisePropertyChanged("SelectedUser");
			}
		}

		public S40InboxViewModel(IInboxService service, IClock clock, IViewNavigator navigator, 
			IContextBuilder contextBuilder, IPatientService patientService,
			IMainViewProvider mainViewProvider, IUserService userService, IHelpManager helpManager, 
			ICheckUserPrivilege checkUserPrivilege, IUsageLogService usageLogService, IMessageBoxPresenter messageBox,
			IReadWhatsNewText whatsNew, IViewAndModelProvider viewAndModelProvider, IDynamicReportsService dynamicReportsService,
			IKnowWhenToShowOperationSupplierWarning knowWhenToShowOperationSupplierWarning, IS107RegisterOperationSupplierPresenter s107RegisterOperationSupplierPresenter)
			: base(viewAndModelProvider, dynamicReportsService, messageBox, navigator, contextBuilder)
		{
			this.service = service;
			this.clock = clock;
			this.navigator = navigator;
			this.contextBuilder = contextBuilder;
			this.patientService = patientService;
			this.mainViewProvider = mainViewProvider;
			this.userService = userService;
			this.helpManager = helpManager;
			this.messageBox = messageBox;
			this.whatsNew = whatsNew;
			this.checkUserPrivilege = checkUserPrivilege;
			this.usageLogService = usageLogService;
			this.knowWhenToShowOperationSupplierWarning = knowWhenToShowOperationSupplierWarning;
			this.s107RegisterOperationSupplierPresenter = s107RegisterOperationSupplierPresenter;
			// Created once per view model, so InitSubjects always inserts this same reference and
			// the reference comparisons in FetchInbox keep working.
			everythingSubject = new Tuple<string, IList<CodedString>>(I18N.S40Everything, null);
		}

		public void OpenHelp()
		{
			helpManager.ShowContextSensitiveHelp();
		}

		protected override void OnContextChanged(IContext oldValue, IContext newValue)
		{
			base.OnContextChanged(oldValue, newValue);

			GuiEnabled = true;

			// These run before the first fetch, because FetchInbox overwrites the stored
			// preferences with the current selections; reading them afterwards would lose the
			// saved values.
			CreateInboxTabs(newValue);
			InitTimes();
			InitSubjects();

			// A user without stored preferences starts with unread-only filtering switched on.
			ShowUnreadOnly = Context.User.InboxPreferences == null || Context.User.InboxPreferences.ShowUnreadOnly;

			// The supplier warning is offered only when the user has no unread
			// MissingOperationSupplierInfo item already in the inbox; a null user skips the check.
			if (newValue?.User != null && !service.HasUnreadInboxSubjects(newValue.User.Id, new List<CodedString>{CodingSystems.MailBoxItemSubject.MissingOperationSupplierInfo}))
			{
				knowWhenToShowOperationSupplierWarning.ShowMissingOperationSupplierWarningIfNeeded(newValue.User);
			}

			// Populate data grid with all inbox items.
			Items = new ObservableCollection<InboxDataGridItem>();
			ICollectionView view = CollectionViewSource.GetDefaultView(Items);
			// The sort is attached to the default view of the new collection, so rows appear
			// newest first whatever order the service returns them in.
			view.SortDescriptions.Add(new SortDescription("SentAsDateTime", ListSortDirection.Descending));

			// These registrations come after InitTimes, InitSubjects and the ShowUnreadOnly
			// assignment, and before FetchUsers. The initial filter values are therefore set
			// before the callbacks exist, and the first fetch can come from the SelectedUser
			// assignment in the users callback.
			this.CallbackFor(x => x.SelectedUser).Is(FetchInbox);
			this.CallbackFor(x => x.SelectedSubject).Is(FetchInbox);
			this.CallbackFor(x => x.SelectedDateSpan).Is(FetchInbox);
			this.CallbackFor(x => x.ShowUnreadOnly).Is(FetchInbox);

			FetchUsers();
		}

		public CanContextChangeResponse CanContextChange(ContextChangeRequestReason requestReason)
		{
			// && binds tighter than ||, so the change is allowed at once if the preferences hold a
			// report list with no keys, or if the reason is NewContext. Otherwise the report tabs
			// must close first. For example, a null report list with any other reason goes to
			// CloseReportTabs.
			if (Context.User.InboxPreferences?.GeneratedReportList != null && 
				!Context.User.InboxPreferences.GeneratedReportList.GetKeys().Any() || 
				requestReason == ContextChangeRequestReason.NewContext)
			{
				return CanContextChangeResponse.Allow;
			}

			if (CloseReportTabs())
			{
				return CanContextChangeResponse.Allow;
			}

			return CanContextChangeResponse.Reject;
		}

		private void CreateInboxTabs(IContext newValue)
		{
			// A fresh collection holding only the inbox tab is set before InitTabs runs.
			Tabs = new ObservableCollection<TabPage>();
			
			Tabs.Add(new InboxTab());
			InitTabs();
		}

		private void FetchUsers()
		{
			// The Loading state set here is what FetchInbox checks to switch to OkNoData when no
			// user ends up selected.
			ItemsDataProgressState = DataProgressState.Loading;
			userService.GetUsersByRole(new List<string> {"Doctor", "Dentist"}, GetUsersByRoleCallback);
		}

		private void GetUsersByRoleCallback(IResult<IList<User>> result)
		{
			// On failure nothing is assigned, so Users stays as it was and the progress state
			// stays Loading.
			if(result.Successful)
			{
				Users = result.Value.Select(user => new UserTupleComboboxItem(UserTupleComboboxItemTypes.SingleUser, new Tuple<string, Guid>(user.FullName, user.Id))).ToList();

				// A user who can receive notifications gets an "all doctors" entry at the top and
				// their own entry preselected. FirstOrDefault yields null if that user is not
				// among the returned users, and FetchInbox then loads nothing.
				if (checkUserPrivilege.CanReceiveNotifications(Context.User,true))
				{
					Users.Insert(0, new UserTupleComboboxItem(UserTupleComboboxItemTypes.AllUsers, new Tuple<string, Guid>(I18N.S40AllDoctors, Guid.Empty)));

					SelectedUser = Users.Where(user => user.Id.Equals(Context.User.Id)).FirstOrDefault();
				}
				else
				{
					// The inserts at index 0 give the order [select-doctor placeholder, all
					// doctors, users...]. Selecting the placeholder means no items load until the
					// user picks someone.
					Users.Insert(0, new UserTupleComboboxItem(UserTupleComboboxItemTypes.AllUsers, new Tuple<string, Guid>(I18N.S40AllDoctors, Guid.Empty)));
					Users.Insert(0, new UserTupleComboboxItem(UserTupleComboboxItemTypes.NothingSelected, new Tuple<string, Guid>(I18N.S40SelectDoctor, Guid.Empty)));

					SelectedUser = Users.First();
				}
			}
		}

		private void FetchInbox()
		{
			// With no real user selected there is nothing to fetch, and a pending Loading state
			// becomes OkNoData so the grid does not stay in a loading display.
			if (SelectedUser == null || SelectedUser.Type == UserTupleComboboxItemTypes.NothingSelected)
			{
				if (itemsdataprogressstate == DataProgressState.Loading)
				{
					ItemsDataProgressState = DataProgressState.OkNoData;
				}

				return;
			}

			// The current filters are saved into the user's preferences on every fetch, before the
			// request is sent.
			SetInboxPreferences();

			// Old rows are removed at once so stale items are not shown while the request is
			// pending.
			Items.Clear();

			if (itemsdataprogressstate != DataProgressState.Loading)
			{
				ItemsDataProgressState = DataProgressState.Loading;
			}

			if (SelectedUser.Type == UserTupleComboboxItemTypes.SingleUser)
			{
				// The "everything" subject sends a null subject list. The date span's Days value
				// is passed as is, including 0 for the "everything" span.
				service.FetchInboxForSingleUser(SelectedUser.Id, SelectedDateSpan.Days, SelectedSubject == everythingSubject ? null : SelectedSubject.Item2, ShowUnreadOnly, FetchInboxCallback);
			}

			// Only SingleUser and AllUsers send a request; the placeholder type was already turned
			// away above.
			if (SelectedUser.Type == UserTupleComboboxItemTypes.AllUsers)
			{
				service.FetchInboxesForDoctors(SelectedDateSpan.Days, SelectedSubject == everythingSubject ? null : SelectedSubject.Item2, ShowUnreadOnly, FetchInboxCallback);
			}
		}

		private void FetchInboxCallback(IResult<IList<MailBoxItem>> result)
		{
			if (result.Successful)
			{
				ItemsDataProgressState = DataProgressState.Ok;

				// Each successful callback replaces the whole list, so if several fetches overlap
				// the grid shows the last one to answer rather than a mix.
				Items.Clear();

				foreach (MailBoxItem entry in result.Value)
				{
					// Rows get different actions by subject. SLV warnings get a detail viewer and
					// a patient opener. What's-new and PLL-availability items get the link viewer
					// and no patient opener. All others get only the patient opener. Every row
					// gets SetItemAsRead and the supplier-registration action.
					if (entry.SubjectId.V == CodingSystems.MailBoxItemSubject.NewSlvWarningReceived.V)
					{
						Items.Add(new InboxDataGridItem(entry, I18N, clock, SetItemAsRead, ViewSlvWarningDetailAndMarkAsRead, OpenPatient, RegisterOperationSuplierInfo));
					}
					else if(entry.SubjectId.V == CodingSystems.MailBoxItemSubject.WhatsNewText.V || entry.SubjectId.V == CodingSystems.MailBoxItemSubject.PllAvailabilityChangedToAll.V)
					{
						Items.Add(new InboxDataGridItem(entry, I18N, clock, SetItemAsRead, ViewMessageWithUrlDetails, null, RegisterOperationSuplierInfo));
					}
					else
					{
						Items.Add(new InboxDataGridItem(entry, I18N, clock, SetItemAsRead, null, OpenPatient, RegisterOperationSuplierInfo));
					}
				}

				// UpdateGui recomputes the state, turning the Ok just set into OkNoData when the
				// result was empty.
				UpdateGui();

				return;
			}

			ItemsDataProgressState = DataProgressState.LoadingFailed;

			// On failure Items stays empty from FetchInbox, and the error title is attached to the
			// result object.
			result.ErrorTitle = I18N.S40FetchInboxErrorTitle;
		}

		private void ViewMessageWithUrlDetails(MailBoxItem item)
		{
			if (item.SubjectId.V == CodingSystems.MailBoxItemSubject.WhatsNewText.V)
			{
				messageBox.ShowReportletWithLink(whatsNew.WhatsNewHeading, whatsNew.WhatsNewText, null, null, I18N.InboxMessagesLinkCaption, item.NotificationUrl);
			}

			if (item.SubjectId.V == CodingSystems.MailBoxItemSubject.PllAvailabilityChangedToAll.V)
			{
				messageBox.ShowReportletWithLink(I18N.InboxMessagesPllAvailableCaption, I18N.InboxMessagesPllAvailableMessage, null, null, I18N.InboxMessagesLinkCaption, item.NotificationUrl);
			}

			// The item is marked read only after its message has been shown, and only if it is
			// still unread.
			if (item.Unread)
			{
				SetItemAsRead(item);
			}
		}

		private void SetInboxPreferences()
		{
			if (Context.User.InboxPreferences == null)
			{
				// Preferences are created on demand, so later code such as OpenPatient can rely on
				// them existing once a fetch has run.
				Context.User.InboxPreferences = new InboxPreferences();
			}

			Context.User.InboxPreferences.Days = SelectedDateSpan.Days;
			Context.User.InboxPreferences.ShowUnreadOnly = ShowUnreadOnly;
			// Only the first code of the selected subject group is stored. InitSubjects later
			// restores the group by finding the one that contains that code.
			Context.User.InboxPreferences.Subject = SelectedSubject.Item2 != null ? SelectedSubject.Item2.FirstOrDefault() : null;
		}

		private void UpdateGui()
		{
			UpdateOverviewText();
			UpdateDataProgressState();
			UpdateLatestNotificationReceived();
		}

		private void UpdateOverviewText()
		{
			// Example: 5 rows with 2 unread give "2 <unread label>, 5 <total label>". 5 rows with
			// none unread give "5 <total label>", and 0 rows give the no-notification text.
			var totaltemcounttemplate = Items != null ? Items.Count : 0;

			if (totaltemcounttemplate > 0)
			{
				var unreaditemcounttemplate = Items != null ? Items.Where(item => item.MailBoxItem.Unread).Count() : 0;

				OverviewText =
					unreaditemcounttemplate > 0
						? string.Format("{0} {1}, {2} {3}", unreaditemcounttemplate, I18N.S40UnreadNotifications, totaltemcounttemplate, I18N.S40NotificationTotal)
						: string.Format("{0} {1}", totaltemcounttemplate, I18N.S40NotificationTotal);

				return;
			}

			OverviewText = I18N.S40NoNotification;
		}

		private void UpdateDataProgressState()
		{
			ItemsDataProgressState = Items != null && Items.Any() ? DataProgressState.Ok : DataProgressState.OkNoData;
		}

		private void UpdateLatestNotificationReceived()
		{
			LatestNotificationReceived = string.Empty;

			if (Items != null && Items.Count > 0)
			{
				// Sorting ascending by Sent and taking the last element gives the most recent Sent
				// value among all loaded rows, read or unread.
				var unreaddate = Items.OrderBy(item => item.MailBoxItem.Sent).Select(item => item.MailBoxItem.Sent).LastOrDefault();

				LatestNotificationReceived = string.Format("{0} {1}", I18N.S40LatestNotificationReceived, unreaddate);
			}
		}

		private void InitTimes()
		{
			// The entry with Days 0 is the one shown with the "everything" description.
			DateSpans = new List<InboxTimeSpan>
			            	{
			            		new InboxTimeSpan {Days = 1, Description = string.Format("1 {0}", I18N.S40Day)},
			            		new InboxTimeSpan {Days = 7, Description = string.Format("7 {0}", I18N.S40Days)},
			            		new InboxTimeSpan {Days = 30, Description = string.Format("30 {0}", I18N.S40Days)},
			            		new InboxTimeSpan {Days = 90, Description = string.Format("90 {0}", I18N.S40Days)},
			            		new InboxTimeSpan {Days = 0, Description = I18N.S40Everything},
			            	};

			if (Context.User.InboxPreferences != null)
			{
				// If the stored Days matches no entry, FirstOrDefault leaves SelectedDateSpan
				// null.
				SelectedDateSpan = DateSpans.Where(dateSpan => dateSpan.Days == Context.User.InboxPreferences.Days).FirstOrDefault();

				return;
			}

			// Without preferences the default is index 1, the 7-day span.
			SelectedDateSpan = DateSpans[1];
		}

		private void ViewSlvWarningDetailAndMarkAsRead(MailBoxItem item)
		{
			if (item.SubjectId.V == CodingSystems.MailBoxItemSubject.NewSlvWarningReceived.V)
			{
				// The heading, detail, date and link of the SLV warning fill the reportlet, with
				// localized titles for the date and the link.
				SlvWarningInfo slvWarningInformation = item.SlvWarningInfo;

				messageBox.ShowReportletWithLink(slvWarningInformation.Heading, slvWarningInformation.Detail, I18N.S40SlvWarningDateTitle,
					slvWarningInformation.Date, I18N.S40SlvWarningLinkTitle, slvWarningInformation.Link);
			}

			if (item.Unread)
			{
				SetItemAsRead(item);
			}
		}

		private void SetItemAsRead(MailBoxItem item)
		{
			// Items the user may not mark read are left untouched. On success the whole inbox is
			// fetched again so unread flags, counts and the overview text refresh; on failure the
			// error title is attached to the result.
			if (item.UserMaySetAsRead)
			{
				service.MarkItemAsRead(item.Id, result =>
				                                	{
				                                		if (result.Successful)
				                                		{
				                                			FetchInbox();

				                                			return;
				                                		}

				                                		result.ErrorTitle = I18N.S40MarkAsReadErrorTitle;
				                                	});
			}
		}

		private void InitSubjects()
		{
			//NOTE: Constructing dictionary with keys as grouping sorted decription and values as a list of *all* inbox coded strings sharing said key:
			var allcsgroupedbydn = new Dictionary<string, IList<CodedString>>();

			// Every subject code is grouped by its DN text, so codes sharing a DN become one combo
			// box entry that filters on all of them.
			foreach (CodedString cs in CodingSystems.MailBoxItemSubject.All.OrderBy(cs => cs.DN))
			{
				IList<CodedString> list;

				if (!allcsgroupedbydn.TryGetValue(cs.DN, out list))
				{
					list = new List<CodedString>();
					allcsgroupedbydn.Add(cs.DN, list);
				}

				list.Add(cs);
			}

			//NOTE: Prepend artificial ((sub)division "everything", (subject) null) combo box item to items:
			Subjects = new List<Tuple<string, IList<CodedString>>> { everythingSubject };

			//NOTE: Add all combox items in same order as dictionary with duplicate (sub)divisions suppressed:
			foreach (var key in allcsgroupedbydn.Keys.OrderBy(x => x))
			{
				Subjects.Add(new Tuple<string, IList<CodedString>>(key, allcsgroupedbydn[key]));
			}

			//NOTE: Process preferences' subject, i.e: reset selected combo box subject:
			if (Context.User.InboxPreferences != null && Context.User.InboxPreferences.Subject != null)
			{
				// The entry whose code list contains the stored subject is selected, or null if no
				// group contains it.
				SelectedSubject = Subjects.Where(tuple => tuple.Item2 != null && tuple.Item2.Contains(Context.User.InboxPreferences.Subject)).FirstOrDefault();
			}
			else
			{
				SelectedSubject = everythingSubject;
			}
		}

		public void Close()
		{
			// The window closes only if one exists and the report tabs agree to close;
			// CloseCleanUp runs after the window closes.
			if (mainViewProvider.GetCurrentMainWindow() != null)
			{
				if (CloseReportTabs())
				{
					mainViewProvider.GetCurrentMainWindow().Close();
					CloseCleanUp();
				}
			}
		}

		private void OpenPatient(Guid patientId, Guid? vibItemId)
		{
			// The GUI stays disabled while the patient loads; it is re-enabled here only when
			// the patient cannot be opened, since a successful open moves to another context.
			GuiEnabled = false;

			// InboxPreferences is non-null here, because OpenPatient is reachable only from rows
			// built after FetchInbox has called SetInboxPreferences.
			Context.User.InboxPreferences.NavigatingFrom = Navigation.S40Inbox;
			patientService.GetPatient(patientId, result =>
			{
				if (result.Successful)
				{
					// The patient context keeps the current user, creation time, responsible
					// institution, ward, post and districts. The optional item id is passed as a
					// string or null.
					var newContext = contextBuilder.ForPatient(result.Value,
						new AuthenticatedUserInformation {Created = Context.Created, User = Context.User}, 
					Context,
						vibItemId?.ToString(), Context.ResponsibleInstitution, Context.ResponsibleWard, Context.ResponsiblePost, null, null, Context.Sone, Context.Delsone, Context.DistrictOrganization);
					
					// Item1 reports whether navigation happened. Usage is logged only then;
					// otherwise the GUI is re-enabled.
					var navigated = navigator.TryChangeContext(newContext, true);
					if(navigated.Item1)
					{
						usageLogService.LogUsage(patientId, UsageLogOperation.PerformSearch);
					}
					else
					{
						GuiEnabled = true;
					}
				}
				else
				{
					GuiEnabled = true;
				}
			});
		}

		private void RegisterOperationSuplierInfo()
		{
			// The inbox is fetched again after registration so the grid reflects any changed
			// items.
			s107RegisterOperationSupplierPresenter.RegisterOperationSupplierInformation();
			FetchInbox();
		}
	}
}
