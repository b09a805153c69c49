/*
 * Drives a screen that lists a patient's applications, shows the selected one as HTML and offers
 * actions on it. LoadApplications either fills the list for the whole patient or, in
 * single-application mode, reloads one item. CreateAndOrderListItems groups the items into
 * header-tagged entries. Setting SelectedApplication triggers the registered callbacks, which
 * recompute every toolbar visibility and fetch and render the document. Action methods open other
 * presenters or the renewer. On success they reload the list and/or set
 * HasPerformedPrescriptionChanges. The changingApplication flag, shared with
 * UpdateWebBrowserVisibility, is raised while a child dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using FM.Client.Model;
using FM.Client.Framework;
using FM.Client.Model.HtmlPreview;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS10)]
	public class S10ViewApplicationStatusViewModel : ContextAwareViewModelBase<S10ViewApplicationStatusViewModel>, IPopupViewModel
	{
		/// <summary>
		/// Shown when the service returns no document, or when nothing is selected but the list is
		/// not empty.
		/// </summary>
		const string EmptyHtml = @"<html></html>";

		/// <summary>
		/// A string.Format template whose {0} receives the message text; any literal brace added to
		/// this markup must be doubled or the format call will throw.
		/// </summary>
		const string MessageHtml = @"<html>
			<head>
				<META http-equiv=""Content-Type"" content=""text/html; charset=UTF-8"">
			</head>
			<body>
				{0}
			</body>
		</html>";

		/// <summary>
		/// Collaborators injected through the constructor and assigned once there.
		/// </summary>
		readonly IViewNavigator navigator;
		readonly IApplicationService service;
		readonly IHelfoApplicationToHtmlTransformer helfoTransformer;
		readonly IPrescriptionToHtmlTransformer slvTransformer;
		readonly IS31ManualRegistrationOfHelfoApplicationPresenter s31Presenter;
		readonly IS16HelfoApplicationPresenter s16Presenter;
		readonly IRenewVibItems renewer;
		readonly IMessageBoxPresenter messageBoxPresenter;
		readonly ICheckUserPrivilege checkUserPrivilege;

		/// <summary>
		/// True only while Change, RegisterReply or ChangeAndSendAgain waits on a child presenter;
		/// while set, UpdateWebBrowserVisibility keeps the manual-application panel hidden.
		/// </summary>
		bool changingApplication;
		/// <summary>
		/// Replaced as a whole by CreateAndOrderListItems rather than edited in place, so each load
		/// yields a fresh collection and a fresh default view.
		/// </summary>
		ObservableCollection<ListItemWithHeader> applications;
		ListItemWithHeader selectedapplication;
		string html;
		Visibility webbrowservisibility;
		Visibility manualhelfoapplicationvisibility;
		Visibility changeandsendagainvisibility;
		Visibility changevisibility;
		Visibility registerreplyvisibility;
		Visibility renewvisibility;
		Visibility renewwithchangevisibility;
		Visibility refkodevisibility;
		Visibility editdraftvisibility;
		bool canchangeandsendagain;
		/// <summary>
		/// Supplied by the caller and only passed on to the S16 presenter and the renewer; nothing
		/// in this class reads its contents.
		/// </summary>
		IList<LibItemInfo> currentmedications;
		Visibility rejectdraftvisibility;
		string editdraftbuttontext;
		/// <summary>
		/// Once true, LoadApplications reloads just the selected item, and Renew, RenewWithChange,
		/// RejectDraft and EditDraft are hidden.
		/// </summary>
		bool issingleapplication;
		string title;

		public ObservableCollection<ListItemWithHeader> Applications
		{
		    get { return applications; }
		    set
		    {
				applications = value;
		    	RaisePropertyChanged("Applications");
		    }
		}

		public ListItemWithHeader SelectedApplication
		{
		    get { return selectedapplication; }
		    set
		    {
				selectedapplication = value;
		    	RaisePropertyChanged("SelectedApplication");
		    }
		}

		public string Html
		{
		    get { return html; }
		    set
		    {
				html = value;
		    	RaisePropertyChanged("Html");
		    }
		}

		public Visibility WebBrowserVisibility
		{
		    get { return webbrowservisibility; }
		    set
		    {
				webbrowservisibility = value;
		    	RaisePropertyChanged("WebBrowserVisibility");
		    }
		}

		public Visibility ManualHelfoApplicationVisibility
		{
		    get { return manualhelfoapplicationvisibility; }
		    set
		    {
				manualhelfoapplicationvisibility = value;
		    	RaisePropertyChanged("ManualHelfoApplicationVisibility");
		    }
		}

		public Visibility ChangeAndSendAgainVisibility
		{
		    get { return changeandsendagainvisibility; }
		    set
		    {
				changeandsendagainvisibility = value;
		    	RaisePropertyChanged("ChangeAndSendAgainVisibility");
		    }
		}

		public Visibility ChangeVisibility
		{
		    get { return changevisibility; }
		    set
		    {
				changevisibility = value;
		    	RaisePropertyChanged("ChangeVisibility");
		    }
		}

		public Visibility RegisterReplyVisibility
		{
		    get { return registerreplyvisibility; }
		    set
		    {
				registerreplyvisibility = value;
		    	RaisePropertyChanged("RegisterReplyVisibility");
		    }
		}

		public Visibility RenewVisibility
		{
		    get { return renewvisibility; }
		    set
		    {
				renewvisibility = value;
		    	RaisePropertyChanged("RenewVisibility");
		    }
		}

		public Visibility RenewWithChangeVisibility
		{
		    get { return renewwithchangevisibility; }
		    set
		    {
				renewwithchangevisibility = value;
		    	RaisePropertyChanged("RenewWithChangeVisibility");
		    }
		}

		public Visibility RefKodeVisibility
		{
		    get { return refkodevisibility; }
		    set
		    {
		        refkodevisibility = value;
		        RaisePropertyChanged("RefKodeVisibility");
		    }
		}

		public Visibility EditDraftVisibility
		{
		    get { return editdraftvisibility; }
		    set
		    {
				editdraftvisibility = value;
		    	RaisePropertyChanged("EditDraftVisibility");
		    }
		}

		public bool CanChangeAndSendAgain
		{
		    get { return canchangeandsendagain; }
		    set
		    {
				canchangeandsendagain = value;
		    	RaisePropertyChanged("CanChangeAndSendAgain");
		    }
		}

		public IList<LibItemInfo> CurrentMedications
		{
		    get { return currentmedications; }
		    set
		    {
				currentmedications = value;
		    	RaisePropertyChanged("CurrentMedications");
		    }
		}

		public Visibility RejectDraftVisibility
		{
		    get { return rejectdraftvisibility; }
		    set
		    {
				rejectdraftvisibility = value;
		    	RaisePropertyChanged("RejectDraftVisibility");
		    }
		}

		public string EditDraftButtonText
		{
		    get { return editdraftbuttontext; }
		    set
		    {
				editdraftbuttontext = value;
		    	RaisePropertyChanged("EditDraftButtonText");
		    }
		}

		public bool IsSingleApplication
		{
		    get { return issingleapplication; }
		    set
		    {
				issingleapplication = value;
		    	RaisePropertyChanged("IsSingleApplication");
		    }
		}

		public string Title
		{
		    get { return title; }
		    set
		    {
				title = value;
		    	RaisePropertyChanged("Title");
		    }
		}

		/// <summary>
		/// Set to true after a successful renew, reject or draft edit and never reset afterwards,
		/// so a caller can read it once the popup has closed.
		/// </summary>
		public bool HasPerformedPrescriptionChanges { get; private set; }

		public S10ViewApplicationStatusViewModel(IViewNavigator navigator, IApplicationService service,
            IHelfoApplicationToHtmlTransformer helfoTransformer, IPrescriptionToHtmlTransformer slvTransformer,
			IS31ManualRegistrationOfHelfoApplicationPresenter s31Presenter, IS16HelfoApplicationPresenter s16Presenter, IRenewVibItems renewer, 
			IMessageBoxPresenter messageBoxPresenter, ICheckUserPrivilege checkUserPrivilege)
		{
			this.navigator = navigator;
			this.service = service;
			this.slvTransformer = slvTransformer;
			this.s31Presenter = s31Presenter;
			this.s16Presenter = s16Presenter;
			this.renewer = renewer;
			this.helfoTransformer = helfoTransformer;
			this.messageBoxPresenter = messageBoxPresenter;
			this.checkUserPrivilege = checkUserPrivilege;

			// The button visibilities start collapsed; WebBrowserVisibility,
			// ManualHelfoApplicationVisibility and RefKodeVisibility keep the enum default, which
			// is Visibility.Visible.
			Title = I18N.S10Title;
			
			ChangeAndSendAgainVisibility = Visibility.Collapsed;
			ChangeVisibility = Visibility.Collapsed;
			RegisterReplyVisibility = Visibility.Collapsed;
			RenewVisibility = Visibility.Collapsed;
			RenewWithChangeVisibility = Visibility.Collapsed;
			RejectDraftVisibility = Visibility.Collapsed;
			EditDraftVisibility = Visibility.Collapsed;
            
            HasPerformedPrescriptionChanges = false;

			// Each handler reads SelectedApplication directly and none uses another's output, so a
			// change of selection refreshes the browser, the toolbar, the RefKode field and the
			// HTML.
			this.CallbackFor(x => x.SelectedApplication)
				.Is(UpdateWebBrowserVisibility)
				.Is(UpdateToolbarButtonsVisibility)
				.Is(UpdateRefKodeVisibility)
				.Is(GetDocumentsAndUpdateHtm);

			// Activation of the view only affects whether the browser is shown; the toolbar and
			// document stay as they were.
			this.CallbackFor(x => x.IsViewActive)
				.Is(UpdateWebBrowserVisibility);
		}

		private void UpdateRefKodeVisibility()
		{
			// A null selection or a non-Helfo item yields null here, which collapses the field.
			var helfoApplication = SelectedApplication?.Value.ApplicationListItem as HelfoApplicationListItem;
			RefKodeVisibility = helfoApplication != null && helfoApplication.RefKode != null
				? Visibility.Visible
				: Visibility.Collapsed;
		}

	    void UpdateToolbarButtonsVisibility()
    	{
			var helfoSelected = SelectedApplication?.Value is HelfoListItem;
			var slvSelected = SelectedApplication?.Value is SlvListItem;
			var helfoHasReply = helfoSelected && ((HelfoListItem)SelectedApplication.Value).HasReply;
			var helfoIsManual = helfoSelected && ((HelfoListItem)SelectedApplication.Value).IsManual;
			var slvRejected = slvSelected && CodingSystems.StatusSoknadSlv.Rejected.Equals(((SlvListItem)SelectedApplication.Value).Status);
			// With no context the screen is treated as read-only, which hides every editing
			// button.
			var isReadOnly = Context == null || Context.IsReadOnly;
			var applicationIsSelected = SelectedApplication != null;
			var applicationIsHelfo = applicationIsSelected && helfoSelected;
			var applicationIsHelfoDraft = applicationIsSelected &&
                                          applicationIsHelfo && ((HelfoApplicationListItem) SelectedApplication.Value.ApplicationListItem).IsDraft;
		    var canSendHelfoApplications = Context != null && checkUserPrivilege.CanSendHelfoApplications(Context.User);

			// Example: in a writable context, with the send privilege, a sent non-manual Helfo
			// item shows only ChangeAndSendAgain. A manual Helfo item without a reply shows Change
			// and RegisterReply instead.
			ChangeAndSendAgainVisibility = !isReadOnly && applicationIsSelected && helfoSelected &&
                !applicationIsHelfoDraft && !helfoIsManual && canSendHelfoApplications
                ? Visibility.Visible
			    : Visibility.Collapsed;

			ChangeVisibility = !isReadOnly && applicationIsSelected && helfoSelected && !applicationIsHelfoDraft && helfoIsManual
				? Visibility.Visible
				: Visibility.Collapsed;

			RegisterReplyVisibility = !isReadOnly && applicationIsSelected && helfoSelected && !applicationIsHelfoDraft && !helfoHasReply && helfoIsManual
				? Visibility.Visible
				: Visibility.Collapsed;

			// Renew and RenewWithChange use identical conditions; Slv renewal is gated by the same
			// Helfo-sending privilege, and a rejected Slv item shows neither.
			RenewVisibility = !IsSingleApplication && !isReadOnly && applicationIsSelected && slvSelected && !slvRejected && canSendHelfoApplications
				? Visibility.Visible
				: Visibility.Collapsed;

			RenewWithChangeVisibility = !IsSingleApplication && !isReadOnly && applicationIsSelected && slvSelected && !slvRejected && canSendHelfoApplications
				? Visibility.Visible
				: Visibility.Collapsed;

			RejectDraftVisibility = !IsSingleApplication && !isReadOnly && applicationIsSelected && applicationIsHelfoDraft && canSendHelfoApplications
				? Visibility.Visible
				: Visibility.Collapsed;

			// Mirrors the visibility as a bool; the Context and privilege terms repeat checks
			// already contained in ChangeAndSendAgainVisibility.
			CanChangeAndSendAgain = ChangeAndSendAgainVisibility == Visibility.Visible && Context != null && canSendHelfoApplications;

		    // Edit visibility for drafts ignores privileges; only the button caption depends on
		    // them. If the user has neither privilege, EditDraftButtonText keeps whatever value it
		    // had before.
		    if (applicationIsHelfoDraft)
		    {
		        EditDraftVisibility = !IsSingleApplication && !isReadOnly ? Visibility.Visible : Visibility.Collapsed;
	            if (Context != null && canSendHelfoApplications)
	            {
	                EditDraftButtonText = I18N.S10AssistantEditSend;
                }
	            else if (Context != null && checkUserPrivilege.CanCreateHelfoDrafts(Context.User, Context.LocalOrganizationIsDentist))
	            {
	                EditDraftButtonText = I18N.S10AssistantEditSave;
                }
            }
		    else
		    {
		        EditDraftVisibility = Visibility.Collapsed;
		    }
		}

		public void LoadApplications()
		{
			// List mode needs a Context with a Patient; both are dereferenced without a null
			// check.
			if (!IsSingleApplication)
			{
				var apps = service.GetApplicationList(Context.Patient.Id);
				CreateAndOrderListItems(apps);
				// The default view belongs to the new collection instance, so adding descriptions
				// on every load does not stack them. Items group by Header, and within a group the
				// newest Date comes first.
				var listView = CollectionViewSource.GetDefaultView(Applications);
				listView.GroupDescriptions.Add(new PropertyGroupDescription("Header"));
				listView.SortDescriptions.Add(new SortDescription("Header", ListSortDirection.Ascending));
				listView.SortDescriptions.Add(new SortDescription("Value.Date", ListSortDirection.Descending));
				if (Applications.Count == 0)
				{
					// The setter always raises the change notification, so even a selection that
					// was already null reruns the callbacks and shows the no-applications message.
					SelectedApplication = null;
				}
			}
			else
			{
			    if (SelectedApplication?.Value == null)
			    {
			        return;
			    }
                // Reloads by the current selection's Id, so single mode needs an item selected
                // first.
                LoadForSingleApplication(SelectedApplication.Value.Id);
			}
		}

		public void LoadForSingleApplication(Guid applicationId)
		{
			// Set before the selection changes, so the toolbar callbacks already see single mode
			// and hide the list-only actions. Nothing in this class sets it back to false.
			IsSingleApplication = true;
			Title = I18N.S10TitleSingleApplication;
			var app = service.GetApplicationListItem(applicationId);
			CreateAndOrderListItems(new List<ApplicationListItem>() { app });
			if (Applications.Count > 0)
			{
				SelectedApplication = Applications.FirstOrDefault();
			}
		}

		/// <summary>
		/// Each application becomes one entry unless it is an Slv item whose PrescriptionId equals
		/// the Id of an entry added earlier; then only its name is appended to that entry's Items.
		/// Example: entry X with Id P, then Slv items A and B with PrescriptionId P gives one entry
		/// with Items [X.Name, A.Name, B.Name]. A match that appears later in the sequence is not
		/// merged. Helfo items never merge.
		/// </summary>
		private void CreateAndOrderListItems(IEnumerable<ApplicationListItem> apps)
		{
			ObservableCollection<ListItemWithHeader> listItems = new ObservableCollection<ListItemWithHeader>();
			foreach (ApplicationListItem app in apps)
			{
				string header = string.Empty;

				ListItemWithHeader listItem = null;
				if (app is HelfoApplicationListItem)
				{
					header = ((HelfoApplicationListItem) app).IsDraft ? I18N.S10HelfoDraftHeader : I18N.S10HelfoHeader;
				}
				else if (app is SlvApplicationListItem)
				{
					header = I18N.S10SlvHeader;
					SlvApplicationListItem slvAppItem = (SlvApplicationListItem)app;

					listItem = listItems.FirstOrDefault(x => x.Value.Id == slvAppItem.PrescriptionId);
				}

				if (listItem == null)
				{
					var listItemWithHeader = new ListItemWithHeader
					{
						Value = CreateListItem(app),
						Header = header,
						Items = new List<string>
						{
							app.Name
						}
					};
					listItems.Add(listItemWithHeader);
				}
				else
				{
					if (listItem.Items == null)
					{
						listItem.Items = new List<string>();
					}

					listItem.Items.Add(app.Name);
				}
			}

			Applications = listItems;
		}

		/// <summary>
		/// Anything that is not a Helfo item is cast to SlvApplicationListItem, so only these two
		/// kinds may be passed in; any other type throws InvalidCastException.
		/// </summary>
		private static ListItem CreateListItem(ApplicationListItem item)
		{
			return item is HelfoApplicationListItem
			           	? (ListItem) new HelfoListItem((HelfoApplicationListItem) item)
			           	: new SlvListItem((SlvApplicationListItem) item);
		}

		private void UpdateWebBrowserVisibility()
		{
			if (IsInDesignMode)
			{
				WebBrowserVisibility = Visibility.Visible;
			}
			else
			{
				// Manual Helfo applications have no rendered document (GetDocumentsAndUpdateHtm
				// skips them), so the browser is hidden for them. Hidden rather than Collapsed
				// keeps its layout space.
				var isselectedhelfomanual = SelectedApplication?.Value is HelfoListItem && ((HelfoListItem)SelectedApplication.Value).IsManual;
				WebBrowserVisibility = IsViewActive && !isselectedhelfomanual
				                       	? Visibility.Visible
				                       	: Visibility.Hidden;
			}
			// The manual panel is the browser's complement, except while a child dialog is open,
			// when both stay hidden.
			ManualHelfoApplicationVisibility = WebBrowserVisibility == Visibility.Visible || changingApplication
			                                   	? Visibility.Hidden
			                                   	: Visibility.Visible;
		}

		private void GetDocumentsAndUpdateHtm()
		{
			if (SelectedApplication?.Value is HelfoListItem)
			{
				// Returning early leaves Html showing the previously rendered document.
				if (((HelfoListItem)SelectedApplication.Value).IsManual)
				{
					return;
				}
				// The service gets both the entry Id and the underlying ApplicationItemId; a null
				// result falls back to EmptyHtml.
				var tuple = service.GetHelfoApplicationDocument(SelectedApplication.Value.Id, ((HelfoApplicationListItem)SelectedApplication.Value.ApplicationListItem).ApplicationItemId);
				Html = tuple == null ? EmptyHtml : helfoTransformer.HelfoApplicationToXhtml(tuple.Item1, tuple.Item2);
			}
			else if (SelectedApplication?.Value is SlvListItem)
			{
				var tuple = service.GetSlvApplicationDocument(SelectedApplication.Value.Id);
				Html = tuple == null ? EmptyHtml : slvTransformer.PrescriptionToXhtml(tuple.Item1, tuple.Item2);
			}
			else if (Applications.Count == 0)
			{
				Html = string.Format(MessageHtml, I18N.S10PatientHasNoApplications);
			}
			else
			{
				Html = EmptyHtml;
			}
		}

		public void Close()
		{
			navigator.Close(this);
		}

		public void ChangeAndSendAgain()
		{
			if (SelectedApplication?.Value is HelfoListItem)
			{
				// The patient's in-memory Helfo list may hold several records with this Id; all of
				// them are handed to the presenter.
				var selectedApplication = Context.Patient.HelfoApplication.Where(x => x.ApplicationInfo.Id == SelectedApplication.Value.Id).ToList();
				
				if (selectedApplication.Any())
				{
					// Raised only for the duration of the blocking presenter call, then lowered
					// before the reload.
					changingApplication = true;
                    var success = s16Presenter.ShowS16ForExistingApplication(selectedApplication, CurrentMedications,
                        isDraftHelfoApp: false);
					changingApplication = false;
					if (success)
					{
						LoadApplications();
					}
				}
			}
		}

		public void Change()
		{
			var helfoListItem = SelectedApplication?.Value as HelfoListItem;
			// Only manual Helfo items can be edited here; any other selection does nothing.
			if (helfoListItem == null || !helfoListItem.IsManual)
			{
				return;
			}
			changingApplication = true;
			var success = s31Presenter.EditApplication(helfoListItem.Id, Context.Patient);
			changingApplication = false;
			if (success)
			{
				LoadApplications();
			}
		}

		public void RegisterReply()
		{
			// The IsManual check is left to RegisterReplyVisibility; this method accepts any Helfo
			// selection.
			if (SelectedApplication?.Value is HelfoListItem)
			{
				var helfoListItem = SelectedApplication.Value as HelfoListItem;
				changingApplication = true;
				var success = s31Presenter.ShowS31ToRegisterReply(helfoListItem.Id, Context.Patient);
				changingApplication = false;
				if (success)
				{
					LoadApplications();
				}
			}
		}

		public void Renew()
		{
			if (SelectedApplication?.Value is SlvListItem)
			{
				var id = SelectedApplication.Value.Id;
				// The renew reason is a fixed localized string. A successful renewal sets the flag
				// but does not reload the list.
				if (renewer.Renew(Context.Patient, Context.ResponsibleWard, id, I18N.S01To05RenewReason, Context.ResponsibleDoctorId, 
					Context.AdmissionDateTime, CurrentMedications, Context.User, Context.IsPllMaintained))
				{
				    HasPerformedPrescriptionChanges = true;
				}
			}
		}

		public void RenewWithChange()
		{
			if (SelectedApplication?.Value is SlvListItem)
			{
				var id = (SelectedApplication.Value as SlvListItem).Id;
				// Passes fewer context values than Renew; success likewise only sets the flag.
				if (renewer.RenewWithChange(Context.Patient, id, Context.AdmissionDateTime, CurrentMedications, Context.User))
				{
				    HasPerformedPrescriptionChanges = true;
				}
			}
		}

		public void RejectDraft()
		{
			if (SelectedApplication?.Value is HelfoListItem)
			{
			    var selectedOption = 0;
			    // Confirmation is asked only when the entry groups several names. ShowQuestion
			    // returns the index of the pressed button, so 0 means Yes. The default button is
			    // index 1 (No). With one name, selectedOption stays 0 and the draft is rejected
			    // without asking.
			    if (SelectedApplication.Items != null && SelectedApplication.Items.Count > 1)
			    {
			        selectedOption = messageBoxPresenter.ShowQuestion(I18N.S10RejectMultipleHelfoDraftTitle, I18N.S10RejectMultipleHelfoDraftMessage,
                        MessageBoxButtons.Create(I18N.UiYes, I18N.UiNo).DefaultButtonIndexIs(1));
			    }
                if (selectedOption == 0)
			    {
                    service.RejectDraftHelfoApplication(SelectedApplication.Value.Id);
                    // Refreshes the patient's cached Helfo list through a callback; a null result
                    // empties it. LoadApplications reads from the service, not from this cache, so
                    // it does not wait for the callback.
                    service.GetHelfoApplications(Context.Patient.Id, result =>
                    {
                        if (result.Value != null)
                        {
                            Context.Patient.HelfoApplication = result.Value;
                        }
                        else
                        {
                            Context.Patient.HelfoApplication.Clear();
                        }
                    });
                    LoadApplications();
                    HasPerformedPrescriptionChanges = true;
                }
			}
		}

		public void EditDraft()
		{
			if (SelectedApplication?.Value is HelfoListItem)
			{
				var selectedApplication = Context.Patient.HelfoApplication.Where(x => x.ApplicationInfo.Id == SelectedApplication.Value.Id).ToList();
				// The presenter opens only when matching records exist; the reload and the flag
				// follow only if it reports success.
				if (selectedApplication.Any() && s16Presenter.ShowS16ForExistingApplication(selectedApplication, CurrentMedications, isDraftHelfoApp: true))
				{
                    LoadApplications();
                    HasPerformedPrescriptionChanges = true;
				}
			}
		}
	}
}
