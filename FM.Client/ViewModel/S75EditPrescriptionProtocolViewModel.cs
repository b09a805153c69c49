/*
 * Backs the popup that creates or edits a prescription protocol. InitializeByCriteria is called
 * first: it keeps the protocol (null for a new one) and the result callback, fills the form, and
 * asks the protocol service for the templates the criteria find, splitting them into available and
 * selected lists. GetOrgItemsBySubnode separately loads the organization units offered for the
 * scope. AddTemplate and RemoveTemplate move templates between the two lists. Save rebuilds the
 * protocol through BuildProtocol and stops if it is invalid; otherwise it saves it, closes the
 * popup on success and passes the save result to the callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Creating or editing a prescription protocol (S75): its name, description, limits and the
    /// prescription templates it holds, and its scope (personal, an organization unit, or global).
    /// Save stores it through the protocol service and hands the saved id to the caller's callback.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS75)]
    public class S75EditPrescriptionProtocolViewModel : ContextAwareViewModelBase<S75EditPrescriptionProtocolViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IPrescriptionProtocolService prescriptionProtocolService;
        private readonly IOrganizationHierachyService organizationHierachyService;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        /// <summary>
        /// Null until InitializeByCriteria runs, and null for a new protocol; when set,
        /// BuildProtocol writes into this same object.
        /// </summary>
        private PrescriptionProtocol protocol;
        /// <summary>
        /// May stay null; Save invokes it with ?., so a missing callback only skips the
        /// notification.
        /// </summary>
        private Action<IResult<Guid?>> callback;
        private string name;
        private string description;
        private decimal? lowerLimit;
        private decimal? upperLimit;
        private bool isCheckedPersonalTemplate;
        private bool isCheckedOrganizationTemplate;
        private Visibility scopeVisibility = Visibility.Visible;
        private ObservableCollection<VibItemInfoBase> availableTemplates = new ObservableCollection<VibItemInfoBase>();
        private ObservableCollection<VibItemInfoBase> selectedTemplates = new ObservableCollection<VibItemInfoBase>();
        private VibItemInfoBase selectedAvailableTemplate;
        private VibItemInfoBase selectedTemplate;
        private ObservableCollection<OrganizationHierarchy> orgItems = new ObservableCollection<OrganizationHierarchy>();
        private OrganizationHierarchy selectedOrgItem;

        public S75EditPrescriptionProtocolViewModel(IViewNavigator navigator, IPrescriptionProtocolService prescriptionProtocolService,
            IOrganizationHierachyService organizationHierachyService, ICheckUserPrivilege checkUserPrivilege)
        {
            this.navigator = navigator;
            this.prescriptionProtocolService = prescriptionProtocolService;
            this.organizationHierachyService = organizationHierachyService;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        public string Title { get; private set; }

        public string OrganizationName { get; private set; }

        /// <summary>
        /// True when the user manages prescription templates (and so may make organization and
        /// global protocols).
        /// </summary>
        public bool IsTemplateAdmin => Context != null && Context.User != null && checkUserPrivilege.CanManagePrescriptionTemplates(Context.User);

        public string Name
        {
            get { return name; }
            set { name = value; RaisePropertyChanged(() => Name); }
        }

        public string Description
        {
            get { return description; }
            set { description = value; RaisePropertyChanged(() => Description); }
        }

        public decimal? LowerLimit
        {
            get { return lowerLimit; }
            set { lowerLimit = value; RaisePropertyChanged(() => LowerLimit); }
        }

        public decimal? UpperLimit
        {
            get { return upperLimit; }
            set { upperLimit = value; RaisePropertyChanged(() => UpperLimit); }
        }

        public bool IsCheckedPersonalTemplate
        {
            get { return isCheckedPersonalTemplate; }
            set
            {
                isCheckedPersonalTemplate = value;
                if (value)
                {
                    // Writes the other flag's field directly instead of going through its setter,
                    // and raises that change by hand.
                    isCheckedOrganizationTemplate = false;
                    RaisePropertyChanged(() => IsCheckedOrganizationTemplate);
                }
                RaisePropertyChanged(() => IsCheckedPersonalTemplate);
                // IsCheckedGlobalTemplate is computed from both flags, so it is raised on every
                // change, true or false. For example, clearing personal while organization is
                // already false makes global true.
                RaisePropertyChanged(() => IsCheckedGlobalTemplate);
            }
        }

        public bool IsCheckedOrganizationTemplate
        {
            get { return isCheckedOrganizationTemplate; }
            set
            {
                isCheckedOrganizationTemplate = value;
                if (value)
                {
                    isCheckedPersonalTemplate = false;
                    RaisePropertyChanged(() => IsCheckedPersonalTemplate);
                }
                RaisePropertyChanged(() => IsCheckedOrganizationTemplate);
                RaisePropertyChanged(() => IsCheckedGlobalTemplate);
            }
        }

        /// <summary>
        /// Neither personal nor organization: the protocol is global.
        /// </summary>
        public bool IsCheckedGlobalTemplate
        {
            // Global is the state where neither flag is set. Because each setter clears the other
            // flag when set true, at most one of personal and organization is true through these
            // setters, and the three act as one radio group.
            get { return !isCheckedPersonalTemplate && !isCheckedOrganizationTemplate; }
            set
            {
                // Setting false does nothing here; global ends only when personal or organization
                // is set true. Setting true clears both flags through their setters, and each of
                // those raises the global change.
                if (value)
                {
                    IsCheckedPersonalTemplate = false;
                    IsCheckedOrganizationTemplate = false;
                }
            }
        }

        /// <summary>
        /// Collapsed while editing (the scope of a saved protocol stays) and for personal-only users.
        /// </summary>
        public Visibility ScopeVisibility
        {
            get { return scopeVisibility; }
            set { scopeVisibility = value; RaisePropertyChanged(() => ScopeVisibility); }
        }

        public ObservableCollection<VibItemInfoBase> AvailableTemplates
        {
            get { return availableTemplates; }
            set { availableTemplates = value; RaisePropertyChanged(() => AvailableTemplates); }
        }

        public ObservableCollection<VibItemInfoBase> SelectedTemplates
        {
            get { return selectedTemplates; }
            set { selectedTemplates = value; RaisePropertyChanged(() => SelectedTemplates); }
        }

        public VibItemInfoBase SelectedAvailableTemplate
        {
            get { return selectedAvailableTemplate; }
            set { selectedAvailableTemplate = value; RaisePropertyChanged(() => SelectedAvailableTemplate); }
        }

        public VibItemInfoBase SelectedTemplate
        {
            get { return selectedTemplate; }
            set { selectedTemplate = value; RaisePropertyChanged(() => SelectedTemplate); }
        }

        /// <summary>
        /// The organization units of the tree the protocol's organization belongs to.
        /// </summary>
        public ObservableCollection<OrganizationHierarchy> OrgItems
        {
            get { return orgItems; }
            set { orgItems = value; RaisePropertyChanged(() => OrgItems); }
        }

        public OrganizationHierarchy SelectedOrgItem
        {
            get { return selectedOrgItem; }
            set { selectedOrgItem = value; RaisePropertyChanged(() => SelectedOrgItem); }
        }

        /// <summary>
        /// Starts the dialog for a new protocol (protocol null) or for editing one; the available
        /// templates are those the criteria find.
        /// </summary>
        public void InitializeByCriteria(BaseTemplateSearchCriteria criteria, PrescriptionProtocol prescriptionProtocol, Guid? initialOrgId, string organizationName, Action<IResult<Guid?>> resultCallback)
        {
            protocol = prescriptionProtocol;
            callback = resultCallback;
            OrganizationName = organizationName;
            Title = organizationName;

            // A new protocol leaves the form fields as they are; an edited one fills name,
            // description and limits, with Beskrivelse feeding Description.
            if (protocol != null)
            {
                Name = protocol.Name;
                Description = protocol.Beskrivelse;
                LowerLimit = protocol.LowerLimit;
                UpperLimit = protocol.UpperLimit;
            }

            prescriptionProtocolService.GetAvailableLibTemplates(criteria, result =>
            {
                // On failure, or when no value is returned, both template lists keep their current
                // contents.
                if (!result.Successful || result.Value == null)
                {
                    return;
                }

                // An edited protocol's template ids decide the split; a new protocol, or one
                // without Templates, has every found template available.
                var templateIds = protocol != null && protocol.Templates != null ? protocol.Templates : new List<Guid>();
                // Example: found A, B and C with the protocol holding B's id gives available A and
                // C sorted by DisplayName, and selected B in the service's order. An id held by
                // the protocol but not found appears in neither list, and BuildProtocol rebuilds
                // Templates from SelectedTemplates alone.
                AvailableTemplates = new ObservableCollection<VibItemInfoBase>(result.Value.Where(x => !templateIds.Contains(x.VibItemId)).OrderBy(x => x.DisplayName));
                SelectedTemplates = new ObservableCollection<VibItemInfoBase>(result.Value.Where(x => templateIds.Contains(x.VibItemId)));
            });
        }

        /// <summary>
        /// Loads the organization tree that holds the node and selects the node in it.
        /// </summary>
        public void GetOrgItemsBySubnode(Guid nodeId)
        {
            organizationHierachyService.GetBySubNode(nodeId, result =>
            {
                // A failed or empty lookup leaves OrgItems and SelectedOrgItem unchanged.
                if (!result.Successful || result.Value == null)
                {
                    return;
                }

                var nodes = new List<OrganizationHierarchy>();
                // The returned unit and every unit below it are flattened into one list, each
                // parent before its children.
                AddWithDescendants(result.Value, nodes);
                // Deleted units are dropped, except the requested unit, which stays listed and
                // selectable even when deleted. The filter checks each unit on its own, so live
                // units under a deleted one stay. Example: R with children A (deleted) and B gives
                // R, A, B for nodeId A, and R, B for nodeId B.
                OrgItems = new ObservableCollection<OrganizationHierarchy>(nodes.Where(x => !x.IsDeleted || x.Id == nodeId));
                // Null when the requested id is not in the filtered list, which leaves no unit
                // selected.
                SelectedOrgItem = OrgItems.FirstOrDefault(x => x.Id == nodeId);
            });
        }

        /// <summary>
        /// Depth-first and pre-order; a null Children list counts as no children, and the recursion
        /// goes as deep as the tree.
        /// </summary>
        private static void AddWithDescendants(OrganizationHierarchy node, IList<OrganizationHierarchy> nodes)
        {
            nodes.Add(node);
            foreach (var child in node.Children ?? new List<OrganizationHierarchy>())
            {
                AddWithDescendants(child, nodes);
            }
        }

        public void AddTemplate()
        {
            // With nothing selected, nothing happens. The item leaves one list as it enters the
            // other, so it never sits in both.
            if (SelectedAvailableTemplate == null) return;
            SelectedTemplates.Add(SelectedAvailableTemplate);
            AvailableTemplates.Remove(SelectedAvailableTemplate);
        }

        public void RemoveTemplate()
        {
            if (SelectedTemplate == null) return;
            AvailableTemplates.Add(SelectedTemplate);
            SelectedTemplates.Remove(SelectedTemplate);
        }

        /// <summary>
        /// Builds the protocol from the form; it is saved only when valid (a name, at least one
        /// template, a lower limit below the upper one).
        /// </summary>
        public PrescriptionProtocol BuildProtocol()
        {
            // An edited protocol is changed in place, so the form values land in the caller's
            // object even when Save then finds it invalid.
            var result = protocol ?? new PrescriptionProtocol();
            // A blank or whitespace name becomes null, so it counts as missing; any other name is
            // kept untrimmed.
            result.Name = string.IsNullOrWhiteSpace(Name) ? null : Name;
            result.Beskrivelse = Description;
            result.LowerLimit = LowerLimit;
            result.UpperLimit = UpperLimit;
            // Templates gets the ids and VibItems gets the items, both in SelectedTemplates order.
            result.Templates = SelectedTemplates.Select(x => x.VibItemId).ToList();
            result.VibItems = SelectedTemplates.ToList();

            // The scope of an edited protocol stays as it was saved.
            if (protocol == null)
            {
                // UserId is set only for a personal protocol with a known user, and OrganizationId
                // only for an organization protocol with a unit selected. Both null is the global
                // case, and an organization choice with no selected unit also leaves both null.
                result.UserId = IsCheckedPersonalTemplate && Context != null && Context.User != null ? Context.User.Id : (Guid?)null;
                result.OrganizationId = IsCheckedOrganizationTemplate && SelectedOrgItem != null ? SelectedOrgItem.Id : (Guid?)null;
            }

            return result;
        }

        public void Save()
        {
            var toSave = BuildProtocol();
            // An invalid protocol returns without saving, closing or calling the callback.
            if (!toSave.IsValid)
            {
                return;
            }

            prescriptionProtocolService.Save(toSave, result =>
            {
                // A failed save keeps the popup open; the callback still receives the result,
                // whether it succeeded or not.
                if (result.Successful)
                {
                    navigator.Close(this);
                }

                callback?.Invoke(result);
            });
        }

        public void Cancel()
        {
            navigator.Close(this);
        }
    }
}
