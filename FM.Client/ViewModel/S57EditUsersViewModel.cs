/*
 * Edits user accounts in a popup that combines a user list loaded from the admin service, the
 * EditUserInformation editor for the selected user, and a short-lived save status message. A
 * change to SelectedUserItem runs SetUser 500 ms later, which offers to save or discard the
 * previous user's unsaved edits and then loads the new user into the editor; a change to
 * SelectedUser then updates the role text. OnContextChanged chooses between a search box, when
 * there are more than 100 users, and loading the whole list at once. EditUserInformation has to be
 * assigned before any of these paths run, because they dereference it without a null check.
 */
using System;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.SmartCard;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.ObjectModel;
using System.Linq;
using MessageBoxOptions = FM.Client.Framework.MessageBoxOptions;
using Timer = System.Timers.Timer;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS57)]
    public class S57EditUsersViewModel : ContextAwareViewModelBase<S57EditUsersViewModel>,
                                         IPopupViewModel
    {
        private ObservableCollection<UserWrapper> users;
        private UserWrapper selecteduseritem;
        private IEditUserInformation edituserinformation;
        private bool showonlyactiveusers;
        private string savemessage;
        private User selecteduser;
        private string selecteduserroles;
        private string searchstring;
        private bool issearchtextvisible;

        private readonly IViewNavigator navigator;
        private readonly IGenericAdminService service;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly ICheckUserRoles checkUserRoles;
        /// <summary>
        /// The User last handed to the editor. SetUser and Close use it to know whose unsaved edits
        /// to save or discard.
        /// </summary>
        private User lastSelectedUserItem;
        /// <summary>
        /// Set while SetUser swaps a list entry, so any SetUser call made during that window
        /// returns at once.
        /// </summary>
        private bool isReloadingUsers;
        /// <summary>
        /// The trimmed text of the last search Search ran, so retyping the same text or adding only
        /// spaces does not reload the list.
        /// </summary>
        private string lastSearchCriteria;
        /// <summary>
        /// Fires once, since AutoReset is false, 1500 ms after a non-empty SaveMessage is set, and
        /// clears the message.
        /// </summary>
        private readonly Timer saveMessageTimer;
        private const int MinimumSearchStringLength = 3;

        public ObservableCollection<UserWrapper> Users
        {
            get { return users; }
            set
            {
                users = value;
                RaisePropertyChanged(() => Users);
            }
        }

        public UserWrapper SelectedUserItem
        {
            get { return selecteduseritem; }
            set
            {
                selecteduseritem = value; 
                RaisePropertyChanged(() => SelectedUserItem);
            }
        }

        public IEditUserInformation EditUserInformation
        {
            get { return edituserinformation; }
            set
            {
                edituserinformation = value;
                RaisePropertyChanged(() => EditUserInformation);
            }
        }

        public bool ShowOnlyActiveUsers
        {
            get { return showonlyactiveusers; }
            set
            {
                showonlyactiveusers = value;
                RaisePropertyChanged(() => ShowOnlyActiveUsers);
            }
        }

        public string SaveMessage
        {
            get { return savemessage; }
            set
            {
                savemessage = value;
                RaisePropertyChanged(() => SaveMessage);
            }
        }

        public User SelectedUser
        {
            get { return selecteduser; }
            set
            {
                selecteduser = value;
                RaisePropertyChanged(() => SelectedUser);
            }
        }

        public string SelectedUserRoles
        {
            get { return selecteduserroles; }
            set
            {
                selecteduserroles = value;
                RaisePropertyChanged(() => SelectedUserRoles);
            }
        }

        public string SearchString
        {
            get { return searchstring; }
            set
            {
                searchstring = value;
                RaisePropertyChanged(() => SearchString);
            }
        }
        
        public bool IsSearchTextVisible
        {
            get { return issearchtextvisible; }
            set
            {
                issearchtextvisible = value;
                RaisePropertyChanged(() => IsSearchTextVisible);
            }
        }

        public S57EditUsersViewModel(IViewNavigator navigator, IGenericAdminService service, IMessageBoxPresenter messageBoxPresenter, ICheckUserRoles checkUserRoles)
        {
            this.navigator = navigator;
            this.service = service;
            this.messageBoxPresenter = messageBoxPresenter;
            this.checkUserRoles = checkUserRoles;

            ShowOnlyActiveUsers = true;

            // SetUser runs 500 ms after the selection changes; UpdateUserRoles likewise runs 500
            // ms after SetUser changes SelectedUser.
            CallbackFor(x => x.SelectedUserItem).DelayedBy(TimeSpan.FromMilliseconds(500)).Is(SetUser);
            CallbackFor(x => x.SelectedUser).DelayedBy(TimeSpan.FromMilliseconds(500)).Is(UpdateUserRoles);
            CallbackFor(x => x.ShowOnlyActiveUsers).Is(DoSearch);
            CallbackFor(x => x.SaveMessage).Is(() =>
                                                {
                                                    if (!string.IsNullOrWhiteSpace(SaveMessage))
                                                    {
                                                        // Stopping and then starting restarts the countdown,
                                                        // so each new message is shown for the full 1.5 s.
                                                        saveMessageTimer.Stop();
                                                        saveMessageTimer.Start();
                                                    }
                                                });

            CallbackFor(x => x.SearchString).DelayedBy(TimeSpan.FromMilliseconds(500)).Is(Search);
            // A null value skips the rule; any non-null text shorter than three characters fails
            // it, including the empty value set below.
            RuleFor(x => x.SearchString).When(x => x.SearchString != null).Must(x => x.Length >= MinimumSearchStringLength).WithMessage(I18N.S57SearchConstraint(MinimumSearchStringLength));

            // The delayed Search later sees "", whose trimmed length 0 is below 3, so no search
            // runs.
            SearchString = "";

            saveMessageTimer = new Timer
            {
                Interval = 1500,
                AutoReset = false,
                Enabled = false
            };
            // Elapsed is raised on a thread-pool thread, so the bound property is reset on the UI
            // thread.
            saveMessageTimer.Elapsed += (sender, e) => DispatcherHelper.ExecuteSyncOnUiThread(() => SaveMessage = null);
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            // With more than 100 users, loading waits for a typed search and only the editor is
            // refreshed; otherwise every user matching the active-only flag loads at once, using
            // null criteria.
            IsSearchTextVisible = service.GetUserCount() > 100;
            if (IsSearchTextVisible)
            {
                SetUser();
            }
            else
            {
                DoSearch(null);
            }
        }

        private void Search()
        {
            // Example: "  Ann " trims to "Ann", length 3, so it searches unless "Ann" was the last
            // search.
            var newSearchCriteria = SearchString.Trim();
            if (newSearchCriteria != lastSearchCriteria && newSearchCriteria.Length >= MinimumSearchStringLength)
            {
                lastSearchCriteria = newSearchCriteria;
                DoSearch(newSearchCriteria);
            }
        }

        /// <summary>
        /// Used by the active-only toggle; re-runs with the untrimmed text and skips the reload
        /// below three characters when the search box is shown.
        /// </summary>
        private void DoSearch()
        {
            if (SearchString.Length >= MinimumSearchStringLength)
            {
                DoSearch(SearchString);
            } 
            else if (!IsSearchTextVisible)
            {
                DoSearch(null);
            }
        }

        /// <summary>
        /// Works in order: it offers to save or discard the previous user's edits, then fetches a
        /// fresh copy of the newly selected user by id and gives it to the editor, whose editing is
        /// enabled only when that user is non-null.
        /// </summary>
        private void SetUser()
        {
            if (isReloadingUsers)
            {
                return;
            }
            var selectNewUser = false;
            // Asks only when the editor holds unsaved changes and a previous user exists. The
            // first button saves that user's healthcare professional data from the editor.
            if (lastSelectedUserItem != null && EditUserInformation.IsDirty)
            {
                if (messageBoxPresenter.ShowQuestion(I18N.S57SaveChangesTitle, I18N.S57SaveChangesMessage(lastSelectedUserItem.FullName), MessageBoxButtons.Create(I18N.S57SaveChangesButton, I18N.S57DiscardChanges)) == MessageBoxOptions.First)
                {
                    lastSelectedUserItem.HealthcareProfessional = EditUserInformation.GetHealthcareProfessional(true);
                    service.UpdateUser(lastSelectedUserItem);
                }
                else
                {
                    selectNewUser = true;
                }
            }
            if (selectNewUser)
            {
                if (lastSelectedUserItem != null)
                {
                    // Set inside try/finally so the guard is cleared even if reloading from the
                    // service throws.
                    isReloadingUsers = true;
                    try
                    {
                        var changedUser = service.GetUserById(lastSelectedUserItem.Id);
                        var foundUser = Users.FirstOrDefault(x => x.UserItem.Id == changedUser.Id);
                        if (foundUser != null)
                        {
                            var index = Users.IndexOf(foundUser);
                            // The row is rebuilt from the server copy, so discarded edits such as
                            // a changed name disappear from the list.
                            Users[index] = new UserWrapper(new UserListItem(changedUser.Id, changedUser.FullName, changedUser.GivenName, changedUser.LastName, changedUser.Enabled, changedUser.UserName, changedUser.HerIdent?.Id, changedUser.HprId, changedUser.Specialities, changedUser.Role));
                        }
                        EditUserInformation.ClearDirtyFlag();
                    }
                    finally
                    {
                        isReloadingUsers = false;
                    }
                }
            }
            SelectedUser = SelectedUserItem != null
                               ? service.GetUserById(SelectedUserItem.UserItem.Id)
                               : null;
            EditUserInformation.SetUser(SelectedUser, Context);
            EditUserInformation.IsEditingEnabled = SelectedUser != null;
            // Remembered so the next selection change or Close knows whose edits may be pending.
            lastSelectedUserItem = SelectedUser;
        }

        /// <summary>
        /// Null criteria loads every user that matches the active-only flag. Pending edits go
        /// through SetUser's prompt first. The previous selection is kept by id when it is still in
        /// the results; otherwise the first row is selected, or nothing when the list is empty.
        /// </summary>
        private void DoSearch(string searchCriteria)
        {
            if (EditUserInformation.IsDirty)
            {
                SetUser();
            }
            var userToSelect = SelectedUserItem;
            Users = new ObservableCollection<UserWrapper>(service.GetUsers(ShowOnlyActiveUsers, searchCriteria).Select(user => new UserWrapper(user)));
            var userToSelectAfterSearch = userToSelect != null
                                            ? Users.Where(user => user.UserItem.Id == userToSelect.UserItem.Id)
                                                .FirstOrDefault()
                                            : null;
            // The new selection triggers SetUser 500 ms later. The dirty flag is cleared now so
            // that run does not prompt about a list reload.
            SelectedUserItem = userToSelectAfterSearch ?? Users.FirstOrDefault();
            EditUserInformation.ClearDirtyFlag();
            isReloadingUsers = false;
        }

        public string Title
        {
            get { return I18N.S57Title; }
        }

        private void UpdateUserRoles()
        {
            // The role text is cleared when no user is selected, and otherwise translated from the
            // selected user's roles.
            SelectedUserRoles = SelectedUser == null
                                    ? null
                                    : checkUserRoles.TranslateAllRoles(SelectedUser);
        }

        public void Close()
        {
            // Prompts only when there are unsaved edits and a previous user exists. Choosing save
            // writes them; discarding, or no prompt at all, just closes.
            if (EditUserInformation.IsDirty && lastSelectedUserItem != null && messageBoxPresenter.ShowQuestion(I18N.S57SaveChangesTitle, I18N.S57SaveChangesMessage(lastSelectedUserItem.FullName), MessageBoxButtons.Create(I18N.S57SaveChangesButton, I18N.S57DiscardChanges)) == MessageBoxOptions.First)
            {
                lastSelectedUserItem.HealthcareProfessional = EditUserInformation.GetHealthcareProfessional(true);
                service.UpdateUser(lastSelectedUserItem);
            }
            navigator.Close(this);
        }

        /// <summary>
        /// On success the dirty flag is cleared and the list row's name is updated in place. Single
        /// requires the saved user to appear exactly once in Users.
        /// </summary>
        public void Save()
        {
            if (EditUserInformation.IsDirty)
            {
                SelectedUser.HealthcareProfessional = EditUserInformation.GetHealthcareProfessional(true);
                SaveMessage = I18N.S57SavingStarted;
                try
                {
                    if (service.UpdateUser(SelectedUser))
                    {
                        SaveMessage = I18N.S57SavingComplete;
                        EditUserInformation.ClearDirtyFlag();
                        Users.Single(x => x.UserItem.Id == SelectedUser.Id).UpdateUserName(SelectedUser.FullName);
                    }
                    else
                    {
                        SaveMessage = I18N.S57SavingError;
                    }
                }
                catch
                {
                    // Shows the error status, then rethrows so the exception still reaches the
                    // caller.
                    SaveMessage = I18N.S57SavingError;
                    throw;
                }
            }
            else
            {
                SaveMessage = I18N.S57SavingNothing;
            }
        }

        /// <summary>
        /// List row. FullName is stored separately from UserItem, so a save can change the
        /// displayed name without replacing the row.
        /// </summary>
        public class UserWrapper : NotifyPropertyChangedBase<UserWrapper>
        {
            string fullName;

            public UserWrapper(UserListItem user)
            {
                UserItem = user;
                UpdateUserName(user.FullName);
            }

            public UserListItem UserItem { get; private set; }

            public bool IsEnabled
            {
                get { return UserItem.IsEnabled; }
            }
            
            public string FullName
            {
                get { return fullName; }
                set
                {
                    fullName = value;
                    RaisePropertyChanged(x => x.FullName);
                }
            }

            public void UpdateUserName(string name)
            {
                FullName = name;
            }
        }
    }
}
