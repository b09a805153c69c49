using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// A form that registers the user's own medication of some kind (free text, S13; preparation, S14),
    /// kept as the user's own (personal scope), an organisation's (organisation scope, chosen from the
    /// organisation's hierarchy) or, with neither checked, a global one. Saving closes the form;
    /// ShouldPrescribe tells whether the user chose save and prescribe.
    /// </summary>
    public abstract class OrganizationScopedRegistrationViewModelBase<T> : ContextAwareViewModelBase<T>, IPopupViewModel
        where T : OrganizationScopedRegistrationViewModelBase<T>
    {
        private readonly IOrganizationHierachyService organizationHierarchyService;
        private readonly IFlattenOrganizationHierarchyTreeForCombobox flattener;
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly string personalScopeName;
        private readonly string organizationScopeName;

        private bool isCheckedPersonalScope;
        private bool isCheckedOrganizationScope;
        private Tuple<Guid, string, string> selectedOrgItem;
        private ObservableCollection<Tuple<Guid, string, string>> orgItems = new ObservableCollection<Tuple<Guid, string, string>>();
        private Visibility scopeSettingsVisibility = Visibility.Visible;
        private Visibility isPubliclyAvailableVisibility = Visibility.Visible;

        /// <param name="personalScopeName">The name of the screen's property for the personal scope.</param>
        /// <param name="organizationScopeName">The name of the screen's property for the organisation scope.</param>
        protected OrganizationScopedRegistrationViewModelBase(IViewNavigator navigator, IOrganizationHierachyService organizationHierarchyService,
            IFlattenOrganizationHierarchyTreeForCombobox flattener, IMessageBoxPresenter messageBoxPresenter,
            string personalScopeName, string organizationScopeName)
        {
            Navigator = navigator;
            this.organizationHierarchyService = organizationHierarchyService;
            this.flattener = flattener;
            this.messageBoxPresenter = messageBoxPresenter;
            this.personalScopeName = personalScopeName;
            this.organizationScopeName = organizationScopeName;

            // The Save button asks CanSave again whenever a field changes.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName != "CanSave")
                {
                    RaisePropertyChanged(() => CanSave);
                }
            };
        }

        protected IViewNavigator Navigator { get; private set; }

        public abstract string Title { get; }

        public abstract bool CanSave { get; }

        public bool AllowSaveAndPrescribe { get; set; }

        /// <summary>
        /// The medication is active (offered in searches); a new one is.
        /// </summary>
        public bool IsPubliclyAvailable { get; set; } = true;

        /// <summary>
        /// The user chose save and prescribe.
        /// </summary>
        public bool ShouldPrescribe { get; protected set; }

        public ObservableCollection<Tuple<Guid, string, string>> OrgItems
        {
            get { return orgItems; }
            set
            {
                orgItems = value;
                RaisePropertyChanged(() => OrgItems);
            }
        }

        /// <summary>
        /// The organisation (id, indented name, name) the medication is kept for.
        /// </summary>
        public Tuple<Guid, string, string> SelectedOrgItem
        {
            get { return selectedOrgItem; }
            set
            {
                selectedOrgItem = value;
                RaisePropertyChanged(() => SelectedOrgItem);
            }
        }

        public Visibility ScopeSettingsVisibility
        {
            get { return scopeSettingsVisibility; }
            set
            {
                scopeSettingsVisibility = value;
                RaisePropertyChanged(() => ScopeSettingsVisibility);
            }
        }

        public Visibility IsPubliclyAvailableVisibility
        {
            get { return isPubliclyAvailableVisibility; }
            set
            {
                isPubliclyAvailableVisibility = value;
                RaisePropertyChanged(() => IsPubliclyAvailableVisibility);
            }
        }

        /// <summary>
        /// The personal scope; checking it unchecks the organisation scope.
        /// </summary>
        protected bool IsCheckedPersonalScope
        {
            get { return isCheckedPersonalScope; }
            set { CheckScope(true, value); }
        }

        /// <summary>
        /// The organisation scope; checking it unchecks the personal scope.
        /// </summary>
        protected bool IsCheckedOrganizationScope
        {
            get { return isCheckedOrganizationScope; }
            set { CheckScope(false, value); }
        }

        /// <summary>
        /// Loads the organisation hierarchy holding the given node; the selected organisation is
        /// kept, else the given node is chosen.
        /// </summary>
        protected void LoadHierarchy(Guid nodeId)
        {
            organizationHierarchyService.GetBySubNode(nodeId, result =>
            {
                if (result == null || !result.Successful || result.Value == null)
                {
                    return;
                }

                OrgItems = new ObservableCollection<Tuple<Guid, string, string>>(flattener.FlattenOld(result.Value));
                var selectedId = SelectedOrgItem != null ? SelectedOrgItem.Item1 : nodeId;
                SelectedOrgItem = OrgItems.FirstOrDefault(x => x.Item1 == selectedId) ?? SelectedOrgItem;
            });
        }

        /// <summary>
        /// The user the medication is kept for: the current user for the personal scope (or when only
        /// it is offered), else the stored one's user unless the organisation scope is checked.
        /// </summary>
        protected Guid? GetScopeUserId(bool personal, Guid? storedUserId)
        {
            var user = Context != null ? Context.User : null;
            return personal && user != null ? (Guid?)user.Id : (!IsCheckedOrganizationScope ? storedUserId : null);
        }

        /// <summary>
        /// The organisation the medication is kept for: the selected one for the organisation scope,
        /// else the stored one's organisation unless the personal scope applies.
        /// </summary>
        protected Guid? GetScopeOrganizationId(bool personal, Guid? storedOrganizationId)
        {
            return !personal && IsCheckedOrganizationScope && SelectedOrgItem != null
                ? (Guid?)SelectedOrgItem.Item1
                : (!personal ? storedOrganizationId : null);
        }

        /// <summary>
        /// Saves (when CanSave) through the given service call; on success the saved id is handed on and
        /// the form closes, else the failure message is shown.
        /// </summary>
        protected void SaveAndClose<TId>(bool prescribe, Action<Action<IResult<TId>>> save, Action<TId> setSavedId, string failureMessage)
        {
            if (!CanSave)
            {
                return;
            }

            save(result =>
            {
                if (result != null && result.Successful)
                {
                    setSavedId(result.Value);
                    ShouldPrescribe = prescribe;
                    Navigator.Close((T)this);
                }
                else
                {
                    messageBoxPresenter.ShowNotification(Title, failureMessage);
                }
            });
        }

        private void CheckScope(bool personal, bool value)
        {
            if (personal)
            {
                isCheckedPersonalScope = value;
            }
            else
            {
                isCheckedOrganizationScope = value;
            }

            RaisePropertyChanged(personal ? personalScopeName : organizationScopeName);
            if (value && (personal ? IsCheckedOrganizationScope : IsCheckedPersonalScope))
            {
                CheckScope(!personal, false);
            }
        }

        /// <summary>
        /// The number in a field (a comma taken as the decimal point); null for an empty field or no number.
        /// </summary>
        protected static double? ParseNumber(string text)
        {
            double value;
            if (string.IsNullOrWhiteSpace(text))
            {
                return null;
            }

            return double.TryParse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? (double?)value : null;
        }

        protected static bool IsEmptyOrNumber(string text)
        {
            return string.IsNullOrWhiteSpace(text) || ParseNumber(text).HasValue;
        }
    }
}
