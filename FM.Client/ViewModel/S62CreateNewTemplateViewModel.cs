/*
 * Collects a template name and a scope, personal or organisation, and stores a prescription
 * template through the service. The template is built from form data passed to an Initialize
 * method, or else from the stored Prescription. The caller sets Prescription or calls an
 * Initialize method. For administrators it also calls GetHierarchyIfNecessary so the organisation
 * list is filled. The constructor's validation rules mirror the checks Save repeats before it
 * builds the data, and NewTemplateSaved records whether a template was sent before the view
 * closed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Creating a prescription template (S62) from a stored prescription or from the data of a
    /// prescription form (LIB, NIB, FIB): its name and whose it is - the user's own (personal) or
    /// an organisation's (for template administrators). Saved through IVibService;
    /// NewTemplateSaved tells the S62 presenter.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS62)]
    public class S62CreateNewTemplateViewModel : ContextAwareViewModelBase<S62CreateNewTemplateViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private readonly IVibService vibService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IOrganizationHierachyService organizationHierarchyService;
        private readonly IFlattenOrganizationHierarchyTreeForCombobox flattener;

        private string templateName;
        private bool isCheckedPersonalTemplate;
        private bool isCheckedOrganizationTemplate;
        private Visibility scopeVisibility = Visibility.Visible;
        private ObservableCollection<OrgItemInfo> organizations;
        private OrgItemInfo selectedOrganization;
        /// <summary>
        /// Set only by the Initialize methods. When it is null, Save falls back to referring to the
        /// stored Prescription by its id.
        /// </summary>
        private PrescriptionTemplateDataAbstract templateData;

        public S62CreateNewTemplateViewModel(IViewNavigator navigator, IVibService vibService, ICheckUserPrivilege checkUserPrivilege,
            IOrganizationHierachyService organizationHierarchyService, IFlattenOrganizationHierarchyTreeForCombobox flattener)
        {
            this.navigator = navigator;
            this.vibService = vibService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.organizationHierarchyService = organizationHierarchyService;
            this.flattener = flattener;
            Organizations = new ObservableCollection<OrgItemInfo>();

            RuleFor(x => x.TemplateName)
                .MustNotBeNullOrWhiteSpace()
                .WithMessage(I18N.S62TemplateNameMustNotBeEmpty);
            // Depends on the organisation flag so that checking or unchecking either box
            // revalidates it. It fails only when neither box is checked.
            RuleFor(x => x.IsCheckedPersonalTemplate)
                .DependsOn(x => x.IsCheckedOrganizationTemplate)
                .Must(x => x || IsCheckedOrganizationTemplate)
                .WithMessage(I18N.S62MustSelectType);
            // An organisation is required only while the organisation box is checked, and
            // unchecking that box re-runs this rule through DependsOn.
            RuleFor(x => x.SelectedOrganization)
                .DependsOn(x => x.IsCheckedOrganizationTemplate)
                .When(x => x.IsCheckedOrganizationTemplate)
                .Must(x => x != null)
                .WithMessage(I18N.S62MustSelectOrganizationTemplate);
        }

        public string Title
        {
            get { return I18N.S62CreateNewTemplate; }
        }

        /// <summary>
        /// A stored prescription the template is made from (ShowCreateNewTemplate).
        /// </summary>
        public VibItemInfoBase Prescription { get; set; }

        /// <summary>
        /// Matched against the loaded organisation ids in GetHierarchyIfNecessary. With no value or
        /// no match, nothing is preselected.
        /// </summary>
        public Guid? InitialOrganizationId { get; set; }

        public bool NewTemplateSaved { get; private set; }

        /// <summary>
        /// The user may make organisation templates.
        /// </summary>
        public bool IsTemplateAdmin
        {
            // False when there is no context or user, so the privilege check is never asked about
            // a null user.
            get { return Context != null && Context.User != null && checkUserPrivilege.CanManagePrescriptionTemplates(Context.User); }
        }

        public string TemplateName
        {
            get { return templateName; }
            set
            {
                templateName = value;
                RaisePropertyChanged(() => TemplateName);
            }
        }

        public bool IsCheckedPersonalTemplate
        {
            get { return isCheckedPersonalTemplate; }
            set
            {
                isCheckedPersonalTemplate = value;
                RaisePropertyChanged(() => IsCheckedPersonalTemplate);
                // The two boxes act like radio buttons. Setting personal to true while
                // organisation is true calls the organisation setter with false, which stops there
                // because it only acts on true. Unchecking one box never checks the other, so both
                // can end up unchecked.
                if (value && IsCheckedOrganizationTemplate)
                {
                    IsCheckedOrganizationTemplate = false;
                }
            }
        }

        public bool IsCheckedOrganizationTemplate
        {
            get { return isCheckedOrganizationTemplate; }
            set
            {
                isCheckedOrganizationTemplate = value;
                RaisePropertyChanged(() => IsCheckedOrganizationTemplate);
                // The same exclusion from the other side; setting false leaves the personal box as
                // it is.
                if (value && IsCheckedPersonalTemplate)
                {
                    IsCheckedPersonalTemplate = false;
                }
            }
        }

        public Visibility ScopeVisibility
        {
            get { return scopeVisibility; }
            set
            {
                scopeVisibility = value;
                RaisePropertyChanged(() => ScopeVisibility);
            }
        }

        public ObservableCollection<OrgItemInfo> Organizations
        {
            get { return organizations; }
            set
            {
                organizations = value;
                RaisePropertyChanged(() => Organizations);
            }
        }

        public OrgItemInfo SelectedOrganization
        {
            get { return selectedOrganization; }
            set
            {
                selectedOrganization = value;
                RaisePropertyChanged(() => SelectedOrganization);
            }
        }

        public ICommand SaveClick
        {
            get { return Command.Is(Save); }
        }

        public ICommand CancelClick
        {
            get { return Command.Is(Cancel); }
        }

        /// <summary>
        /// Template administrators choose among the organisations: the hierarchy is loaded for
        /// them (the initial organisation preselected).
        /// </summary>
        public void GetHierarchyIfNecessary()
        {
            if (!IsTemplateAdmin)
            {
                return;
            }

            // The callback may run later. A failed, null or empty answer leaves an empty list
            // rather than the previous one, and the selection is reassigned on every answer.
            organizationHierarchyService.GetByType(NodeType.Organization, null, null, result =>
            {
                var nodes = result != null && result.Successful && result.Value != null ? result.Value : new List<OrganizationHierarchy>();
                Organizations = new ObservableCollection<OrgItemInfo>(flattener.Flatten(nodes));
                // HasValue is tested inside the predicate, so with no initial id every item fails
                // and the selection becomes null.
                SelectedOrganization = Organizations.FirstOrDefault(x => InitialOrganizationId.HasValue && x.Id == InitialOrganizationId.Value);
            });
        }

        public void InitializeForLibPrescriptionData(MedicationPrescriptionData prescriptionData, string name)
        {
            // Form data replaces any earlier template data. The given name becomes the proposed
            // template name, which the user can still edit.
            templateData = new UnpersistedPrescriptionTemplateData<MedicationPrescriptionData> { PrescriptionData = prescriptionData };
            TemplateName = name;
        }

        public void InitializeForNibPrescriptionData(HandelsvarePrescriptionData prescriptionData, string name)
        {
            templateData = new UnpersistedPrescriptionTemplateData<HandelsvarePrescriptionData> { PrescriptionData = prescriptionData };
            TemplateName = name;
        }

        public void InitializeForFibPrescriptionData(HandelsvarePrescriptionData prescriptionData, string name)
        {
            // FIB data has the same type as NIB data and is wrapped the same way.
            InitializeForNibPrescriptionData(prescriptionData, name);
        }

        /// <summary>
        /// Stores the template as the user's or the chosen organisation's.
        /// </summary>
        public void Save()
        {
            // Repeats the validation rules so the service is only called with a name and a valid
            // scope. On failure it returns without closing the view.
            if (string.IsNullOrWhiteSpace(TemplateName) || (IsCheckedOrganizationTemplate && SelectedOrganization == null)
                || (!IsCheckedOrganizationTemplate && !IsCheckedPersonalTemplate))
            {
                return;
            }

            // Form data from an Initialize method takes precedence over the stored prescription.
            // With neither, nothing is saved and the view stays open.
            var data = templateData ?? (Prescription != null ? new PrescriptionTemplateData { PrescriptionId = Prescription.VibItemId } : null);
            if (data == null)
            {
                return;
            }

            data.Name = TemplateName;
            // SelectedOrganization is known to be non-null here from the earlier check. Because
            // the boxes exclude each other, at most one of OrganizationId and UserId gets a value.
            // A personal template without a context user gets neither.
            data.OrganizationId = IsCheckedOrganizationTemplate ? (Guid?)SelectedOrganization.Id : null;
            data.UserId = IsCheckedPersonalTemplate && Context != null && Context.User != null ? (Guid?)Context.User.Id : null;

            vibService.CreateTemplateFromPrescription(data);
            // Set before Close, so the flag is already true when the view closes.
            NewTemplateSaved = true;
            navigator.Close(this);
        }

        public void Cancel()
        {
            // A cancel always reports that no template was saved.
            NewTemplateSaved = false;
            navigator.Close(this);
        }
    }
}
