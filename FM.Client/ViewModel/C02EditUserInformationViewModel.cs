/*
 * Lets a user's profile and privileges be edited through bindable properties. SetUser copies a
 * User into those properties, and callbacks registered in the constructor write each later change
 * straight back into that same User object. Idents and telecoms are edited as separate collections
 * and are copied into the professional data only by GetHealthcareProfessional. Dirty tracking
 * compares a serialised snapshot, taken at the end of SetUser, with a fresh serialisation. The
 * organisation and department pickers are filled by an asynchronous hierarchy lookup, and only
 * when the local organisation is a hospital.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Windows;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using Address = FM.Common.DataModel.MsgHead.V2006_05_24.Address;
using CS = FM.Common.DataModel.MsgHead.V2006_05_24.CS;
using CV = FM.Common.DataModel.MsgHead.V2006_05_24.CV;
using HealthcareProfessional = FM.Common.DataModel.MsgHead.V2006_05_24.HealthcareProfessional;
using Ident = FM.Common.DataModel.MsgHead.V2006_05_24.Ident;
using OrganizationHierarchy = FM.Common.DataModel.OrganizationHierarchy;
using TeleCom = FM.Common.DataModel.MsgHead.V2006_05_24.TeleCom;
using URL = FM.Common.DataModel.MsgHead.V2006_05_24.URL;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Most properties below raise change notifications on every set, even when the value is
    /// unchanged, so each assignment also re-runs any callback registered for it in the
    /// constructor.
    /// </summary>
    public class C02EditUserInformationViewModel : ViewModelBase<C02EditUserInformationViewModel>, IEditUserInformation
    {
        /// <summary>
        /// The professional record the form binds to. It is replaced at the end of each SetUser,
        /// and GetHealthcareProfessional copies the edited collections into it.
        /// </summary>
        private HealthcareProfessional healthcareprofessional;
        public HealthcareProfessional HealthcareProfessional
        {
            get { return healthcareprofessional; }
            set
            {
                healthcareprofessional = value;
                RaisePropertyChanged("HealthcareProfessional");
            }
        }

        private Ident selectedident;
        public Ident SelectedIdent
        {
            get { return selectedident; }
            set
            {
                selectedident = value;
                RaisePropertyChanged("SelectedIdent");
            }
        }

        private TeleCom selectedtelecom;
        public TeleCom SelectedTelecom
        {
            get { return selectedtelecom; }
            set
            {
                selectedtelecom = value;
                RaisePropertyChanged("SelectedTelecom");
            }
        }

        private UserSpeciality selectedspeciality;
        public UserSpeciality SelectedSpeciality
        {
            get { return selectedspeciality; }
            set
            {
                selectedspeciality = value;
                RaisePropertyChanged("SelectedSpeciality");
            }
        }

        private bool canremoveident;
        public bool CanRemoveIdent
        {
            get { return canremoveident; }
            set
            {
                canremoveident = value;
                RaisePropertyChanged("CanRemoveIdent");
            }
        }

        private bool canaddspeciality;
        public bool CanAddSpeciality
        {
            get { return canaddspeciality; }
            set
            {
                canaddspeciality = value;
                RaisePropertyChanged("CanAddSpeciality");
            }
        }

        private bool canremovespeciality;
        public bool CanRemoveSpeciality
        {
            get { return canremovespeciality; }
            set
            {
                canremovespeciality = value;
                RaisePropertyChanged("CanRemoveSpeciality");
            }
        }

        private bool canremovetelecom;
        public bool CanRemoveTelecom
        {
            get { return canremovetelecom; }
            set
            {
                canremovetelecom = value;
                RaisePropertyChanged("CanRemoveTelecom");
            }
        }

        /// <summary>
        /// A working copy of the professional's idents. Adding or removing entries here does not
        /// touch HealthcareProfessional.Idents until GetHealthcareProfessional assigns it.
        /// </summary>
        private ObservableCollection<Ident> identities;
        public ObservableCollection<Ident> Identities
        {
            get { return identities; }
            set
            {
                identities = value;
                RaisePropertyChanged("Identities");
            }
        }

        /// <summary>
        /// Holds only the telecoms that Populate kept, meaning those with a type code. It is
        /// written back by GetHealthcareProfessional.
        /// </summary>
        private ObservableCollection<TeleCom> telecoms;
        public ObservableCollection<TeleCom> Telecoms
        {
            get { return telecoms; }
            set
            {
                telecoms = value;
                RaisePropertyChanged("Telecoms");
            }
        }

        /// <summary>
        /// Unlike idents and telecoms, specialities are pushed into user.Specialities right after
        /// every add or remove.
        /// </summary>
        private ObservableCollection<UserSpeciality> specialities;
        public ObservableCollection<UserSpeciality> Specialities
        {
            get { return specialities; }
            set
            {
                specialities = value;
                RaisePropertyChanged("Specialities");
            }
        }

        private ObservableCollection<CS> nationalities;
        public ObservableCollection<CS> Nationalities
        {
            get { return nationalities; }
            set
            {
                nationalities = value;
                RaisePropertyChanged("Nationalities");
            }
        }

        /// <summary>
        /// Holds one of the two entries in RefusjonkodeCodingList. Its callback maps the code to
        /// user.UseIcpc.
        /// </summary>
        private CodedString selectedrefusjonkodecoding;
        public CodedString SelectedRefusjonkodeCoding
        {
            get { return selectedrefusjonkodecoding; }
            set
            {
                selectedrefusjonkodecoding = value;
                RaisePropertyChanged("SelectedRefusjonkodeCoding");
            }
        }

        private ObservableCollection<CodedString> refusjonkodecodinglist;
        public ObservableCollection<CodedString> RefusjonkodeCodingList
        {
            get { return refusjonkodecodinglist; }
            set
            {
                refusjonkodecodinglist = value;
                RaisePropertyChanged("RefusjonkodeCodingList");
            }
        }

        private bool ischeckedhasfullrights;
        public bool IsCheckedHasFullRights
        {
            get { return ischeckedhasfullrights; }
            set
            {
                ischeckedhasfullrights = value;
                RaisePropertyChanged("IsCheckedHasFullRights");
            }
        }

        /// <summary>
        /// This flag and the NotA and NotAB flags below act as one radio group. Each of them routes
        /// to UpdateUserPrescriptionPrivileges.
        /// </summary>
        private bool ischeckedprescriptionprivilegesall;
        public bool IsCheckedPrescriptionPrivilegesAll
        {
            get { return ischeckedprescriptionprivilegesall; }
            set
            {
                ischeckedprescriptionprivilegesall = value;
                RaisePropertyChanged("IsCheckedPrescriptionPrivilegesAll");
            }
        }

        private bool ischeckedprescriptionprivilegesnota;
        public bool IsCheckedPrescriptionPrivilegesNotA
        {
            get { return ischeckedprescriptionprivilegesnota; }
            set
            {
                ischeckedprescriptionprivilegesnota = value;
                RaisePropertyChanged("IsCheckedPrescriptionPrivilegesNotA");
            }
        }

        private bool ischeckedprescriptionprivilegesnotab;
        public bool IsCheckedPrescriptionPrivilegesNotAB
        {
            get { return ischeckedprescriptionprivilegesnotab; }
            set
            {
                ischeckedprescriptionprivilegesnotab = value;
                RaisePropertyChanged("IsCheckedPrescriptionPrivilegesNotAB");
            }
        }

        private System.Windows.Visibility isenabledvisibility;
        public System.Windows.Visibility IsEnabledVisibility
        {
            get { return isenabledvisibility; }
            set
            {
                isenabledvisibility = value;
                RaisePropertyChanged("IsEnabledVisibility");
            }
        }

        /// <summary>
        /// Visible only while a user is loaded. SetUser sets it at the end.
        /// </summary>
        private System.Windows.Visibility passwordvisibility;
        public System.Windows.Visibility PasswordVisibility
        {
            get { return passwordvisibility; }
            set
            {
                passwordvisibility = value;
                RaisePropertyChanged("PasswordVisibility");
            }
        }

        private System.Windows.Visibility prescriptionprivilegesvisibility;
        public System.Windows.Visibility PrescriptionPrivilegesVisibility
        {
            get { return prescriptionprivilegesvisibility; }
            set
            {
                prescriptionprivilegesvisibility = value;
                RaisePropertyChanged("PrescriptionPrivilegesVisibility");
            }
        }

        private System.Windows.Visibility hasfullrightsvisibility;
        public System.Windows.Visibility HasFullRightsVisibility
        {
            get { return hasfullrightsvisibility; }
            set
            {
                hasfullrightsvisibility = value;
                RaisePropertyChanged("HasFullRightsVisibility");
            }
        }

        private System.Windows.Visibility performkjlookupsprivilegevisibility;
        public System.Windows.Visibility PerformKjLookupsPrivilegeVisibility
        {
            get { return performkjlookupsprivilegevisibility; }
            set
            {
                performkjlookupsprivilegevisibility = value;
                RaisePropertyChanged("PerformKjLookupsPrivilegeVisibility");
            }
        }

        private System.Windows.Visibility performkjlookupswithoutconsentprivilegevisibility;
        public System.Windows.Visibility PerformKjLookupsWithoutConsentPrivilegeVisibility
        {
            get { return performkjlookupswithoutconsentprivilegevisibility; }
            set
            {
                performkjlookupswithoutconsentprivilegevisibility = value;
                RaisePropertyChanged("PerformKjLookupsWithoutConsentPrivilegeVisibility");
            }
        }

        /// <summary>
        /// Both password fields feed SetPassword, which decides validity and what is written to
        /// user.Password.
        /// </summary>
        private string password1;
        public string Password1
        {
            get { return password1; }
            set
            {
                password1 = value;
                RaisePropertyChanged("Password1");
            }
        }

        private string password2;
        public string Password2
        {
            get { return password2; }
            set
            {
                password2 = value;
                RaisePropertyChanged("Password2");
            }
        }

        /// <summary>
        /// The only source for the passwords-must-match validation rule registered in the
        /// constructor.
        /// </summary>
        private bool ispasswordvalid;
        public bool IsPasswordValid
        {
            get { return ispasswordvalid; }
            set
            {
                ispasswordvalid = value;
                RaisePropertyChanged("IsPasswordValid");
            }
        }

        /// <summary>
        /// False until Initialize is called. While it is false, SetPassword and SetUser treat any
        /// pair of passwords as valid.
        /// </summary>
        private bool iseditingenabled;
        public bool IsEditingEnabled
        {
            get { return iseditingenabled; }
            set
            {
                iseditingenabled = value;
                RaisePropertyChanged("IsEditingEnabled");
            }
        }

        private bool hastemplateadminprivilege;
        public bool HasTemplateAdminPrivilege
        {
            get { return hastemplateadminprivilege; }
            set
            {
                hastemplateadminprivilege = value;
                RaisePropertyChanged("HasTemplateAdminPrivilege");
            }
        }

        private bool hasfestadminprivilege;
        public bool HasFestAdminPrivilege
        {
            get { return hasfestadminprivilege; }
            set
            {
                hasfestadminprivilege = value;
                RaisePropertyChanged("HasFestAdminPrivilege");
            }
        }

        private bool hasmessagelogadminprivilege;
        public bool HasMessageLogAdminPrivilege
        {
            get { return hasmessagelogadminprivilege; }
            set
            {
                hasmessagelogadminprivilege = value;
                RaisePropertyChanged("HasMessageLogAdminPrivilege");
            }
        }

        private bool hascreatecustomkortdosesprivilege;
        public bool HasCreateCustomKortDosesPrivilege
        {
            get { return hascreatecustomkortdosesprivilege; }
            set
            {
                hascreatecustomkortdosesprivilege = value;
                RaisePropertyChanged("HasCreateCustomKortDosesPrivilege");
            }
        }

        private bool hasdeleteprescriptionsprivilege;
        public bool HasDeletePrescriptionsPrivilege
        {
            get { return hasdeleteprescriptionsprivilege; }
            set
            {
                hasdeleteprescriptionsprivilege = value;
                RaisePropertyChanged("HasDeletePrescriptionsPrivilege");
            }
        }

        private bool hasmanagelocalmedicationsprivilege;
        public bool HasManageLocalMedicationsPrivilege
        {
            get { return hasmanagelocalmedicationsprivilege; }
            set
            {
                hasmanagelocalmedicationsprivilege = value;
                RaisePropertyChanged("HasManageLocalMedicationsPrivilege");
            }
        }

        private bool hasperformkjlookups;
        public bool HasPerformKjLookups
        {
            get { return hasperformkjlookups; }
            set
            {
                hasperformkjlookups = value;
                RaisePropertyChanged("HasPerformKjLookups");
            }
        }

        private bool hasperformkjlookupswithoutconsent;
        public bool HasPerformKjLookupsWithoutConsent
        {
            get { return hasperformkjlookupswithoutconsent; }
            set
            {
                hasperformkjlookupswithoutconsent = value;
                RaisePropertyChanged("HasPerformKjLookupsWithoutConsent");
            }
        }

        /// <summary>
        /// Derived from the privileges of the context user, meaning the person doing the editing,
        /// not from the user being edited.
        /// </summary>
        private bool caneditprivileges;
        public bool CanEditPrivileges
        {
            get { return caneditprivileges; }
            set
            {
                caneditprivileges = value;
                RaisePropertyChanged("CanEditPrivileges");
            }
        }

        /// <summary>
        /// These four flags form the interaction-popup radio group. UpdateInteractionPopupLevel
        /// reads them in a fixed order.
        /// </summary>
        private bool interactionpopuplevelall;
        public bool InteractionPopupLevelAll
        {
            get { return interactionpopuplevelall; }
            set
            {
                interactionpopuplevelall = value;
                RaisePropertyChanged("InteractionPopupLevelAll");
            }
        }

        private bool interactionpopuplevelredandorange;
        public bool InteractionPopupLevelRedAndOrange
        {
            get { return interactionpopuplevelredandorange; }
            set
            {
                interactionpopuplevelredandorange = value;
                RaisePropertyChanged("InteractionPopupLevelRedAndOrange");
            }
        }

        private bool interactionpopuplevelred;
        public bool InteractionPopupLevelRed
        {
            get { return interactionpopuplevelred; }
            set
            {
                interactionpopuplevelred = value;
                RaisePropertyChanged("InteractionPopupLevelRed");
            }
        }

        private bool interactionpopuplevelnone;
        public bool InteractionPopupLevelNone
        {
            get { return interactionpopuplevelnone; }
            set
            {
                interactionpopuplevelnone = value;
                RaisePropertyChanged("InteractionPopupLevelNone");
            }
        }

        private bool showdoublemedicationpopups;
        public bool ShowDoubleMedicationPopups
        {
            get { return showdoublemedicationpopups; }
            set
            {
                showdoublemedicationpopups = value;
                RaisePropertyChanged("ShowDoubleMedicationPopups");
            }
        }

        private bool singlelinevibdisplaymode;
        public bool SingleLineVibDisplayMode
        {
            get { return singlelinevibdisplaymode; }
            set
            {
                singlelinevibdisplaymode = value;
                RaisePropertyChanged("SingleLineVibDisplayMode");
            }
        }

        /// <summary>
        /// Kept as the inverse of SingleLineVibDisplayMode by that property's callback. No callback
        /// is registered here for this property, so setting it alone writes nothing to the user.
        /// </summary>
        private bool notsinglelinevibdisplaymode;
        public bool NotSingleLineVibDisplayMode
        {
            get { return notsinglelinevibdisplaymode; }
            set
            {
                notsinglelinevibdisplaymode = value;
                RaisePropertyChanged("NotSingleLineVibDisplayMode");
            }
        }

        /// <summary>
        /// Enables the without-consent checkbox. It follows HasPerformKjLookups through that
        /// property's callback.
        /// </summary>
        private bool canperformkjlookupswithoutconsent;
        public bool CanPerformKjLookupsWithoutConsent
        {
            get { return canperformkjlookupswithoutconsent; }
            set
            {
                canperformkjlookupswithoutconsent = value;
                RaisePropertyChanged("CanPerformKjLookupsWithoutConsent");
            }
        }

        private bool pllenabled;
        public bool PllEnabled
        {
            get { return pllenabled; }
            set
            {
                pllenabled = value;
                RaisePropertyChanged("PllEnabled");
            }
        }

        private System.Windows.Visibility pllenabledvisibility;
        public System.Windows.Visibility PllEnabledVisibility
        {
            get { return pllenabledvisibility; }
            set
            {
                pllenabledvisibility = value;
                RaisePropertyChanged("PllEnabledVisibility");
            }
        }

        private string pllcheckboxtext;
        public string PllCheckboxText
        {
            get { return pllcheckboxtext; }
            set
            {
                pllcheckboxtext = value;
                RaisePropertyChanged("PllCheckboxText");
            }
        }

        private System.Windows.Visibility reseptissuedbydefaultvisibility;
        public System.Windows.Visibility ReseptIssuedByDefaultVisibility
        {
            get { return reseptissuedbydefaultvisibility; }
            set
            {
                reseptissuedbydefaultvisibility = value;
                RaisePropertyChanged("ReseptIssuedByDefaultVisibility");
            }
        }

        /// <summary>
        /// The departments under SelectedOrganization, with the shared placeholder at index 0. It
        /// is rebuilt by SelectedOrganizationChanged on every organisation change.
        /// </summary>
        private ObservableCollection<FM.Common.DataModel.OrganizationHierarchy> avdelinglist;
        public ObservableCollection<FM.Common.DataModel.OrganizationHierarchy> AvdelingList
        {
            get { return avdelinglist; }
            set
            {
                avdelinglist = value;
                RaisePropertyChanged("AvdelingList");
            }
        }

        private OrganizationHierarchy selectedavdeling;
        public OrganizationHierarchy SelectedAvdeling
        {
            get { return selectedavdeling; }
            set
            {
                selectedavdeling = value;
                RaisePropertyChanged("SelectedAvdeling");
            }
        }

        /// <summary>
        /// Only nodes of type Organization taken from the fetched hierarchy, with the shared
        /// placeholder at index 0.
        /// </summary>
        private ObservableCollection<FM.Common.DataModel.OrganizationHierarchy> organizationlist;
        public ObservableCollection<FM.Common.DataModel.OrganizationHierarchy> OrganizationList
        {
            get { return organizationlist; }
            set
            {
                organizationlist = value;
                RaisePropertyChanged("OrganizationList");
            }
        }

        /// <summary>
        /// This is a shared placeholder node with an empty id and name. It is inserted at the top
        /// of both the organisation and department lists.
        /// </summary>
        private readonly OrganizationHierarchy emptyOrganizationNode = new OrganizationHierarchy(null, string.Empty, Guid.Empty, null, NodeType.Unknown, null, false, null, null);

        /// <summary>
        /// Each change rebuilds AvdelingList and picks a department, which can in turn write
        /// user.Preferences.DefaultOrganization.
        /// </summary>
        private OrganizationHierarchy selectedorganization;
        public OrganizationHierarchy SelectedOrganization
        {
            get { return selectedorganization; }
            set
            {
                selectedorganization = value;
                RaisePropertyChanged("SelectedOrganization");
            }
        }
        private System.Windows.Visibility predefinedreportprivilegevisibility;
        public System.Windows.Visibility PredefinedReportPrivilegeVisibility
        {
            get { return predefinedreportprivilegevisibility; }
            set
            {
                predefinedreportprivilegevisibility = value;
                RaisePropertyChanged("PredefinedReportPrivilegeVisibility");
            }
        }

        /// <summary>
        /// Filled once in the constructor and reused for every user. SetUser only flips the
        /// IsChecked flags.
        /// </summary>
        private ObservableCollection<ReportDefinitionWrapper> availablereportdefinitions;
        public ObservableCollection<ReportDefinitionWrapper> AvailableReportDefinitions
        {
            get { return availablereportdefinitions; }
            set
            {
                availablereportdefinitions = value;
                RaisePropertyChanged("AvailableReportDefinitions");
            }
        }

        private bool isplloptionenabled;
        public bool IsPllOptionEnabled
        {
            get { return isplloptionenabled; }
            set
            {
                isplloptionenabled = value;
                RaisePropertyChanged("IsPllOptionEnabled");
            }
        }
        /// <summary>
        /// The User under edit. Callbacks mutate it in place, so the caller's object reflects every
        /// change as it is made.
        /// </summary>
        private User user;
        /// <summary>
        /// The baseline serialisation that IsDirty compares against. When no user is loaded it is
        /// an empty string.
        /// </summary>
        private string userAsString;
        private readonly IS46CodedValueSearchPresenter s46Presenter;
        private readonly IOrganizationHierachyService organizationHierachyService;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IInstitutionService institutionService;
        private readonly DynamicReportsService dynamicReportsService;
        private readonly IConfigurationService configurationService;
        /// <summary>
        /// Caches the whole GetByType result, which supplies both the organisation and the
        /// department entries. While it is null, the next SetUser triggers a fetch.
        /// </summary>
        private IList<OrganizationHierarchy> allOrganizationNodes;

        /// <summary>
        /// These codes serve both as the values of the coding list entries and as the test that
        /// maps the selection to UseIcpc.
        /// </summary>
        private const string Icd = "ICD";
        private const string Icpc = "ICPC";

        /// <summary>
        /// The first configuration service parameter is used only for the hospital check below. The
        /// last one is the instance that gets stored.
        /// </summary>
        public C02EditUserInformationViewModel(IS46CodedValueSearchPresenter s46Presenter, IOrganizationHierachyService organizationHierachyService, IConfigurationService configurationServices, ICheckUserPrivilege checkUserPrivilege, IInstitutionService institutionService, DynamicReportsService dynamicReportsService, IConfigurationService configurationService)
        {
            this.s46Presenter = s46Presenter;
            this.organizationHierachyService = organizationHierachyService;
            this.checkUserPrivilege = checkUserPrivilege;
            this.institutionService = institutionService;
            this.dynamicReportsService = dynamicReportsService;
            this.configurationService = configurationService;

            CanRemoveIdent = false;
            IsEnabledVisibility = Visibility.Visible;
            // The organisation and department pickers are filled only when this visibility is
            // Visible. GetOrganizationList checks it to decide whether to fetch anything.
            ReseptIssuedByDefaultVisibility = configurationServices.LocalOrganizationIsHospital() ? Visibility.Visible : Visibility.Hidden;
            SelectedOrganization = null;
            SelectedAvdeling = null;

            InitializeRefusjonkodeCodingsystem();
            // Every country code from the coding system is offered, cast to CS.
            Nationalities = new ObservableCollection<CS>(CodingSystems.CountryCodes.All.Select(item => (CS) item));

            AvailableReportDefinitions = new ObservableCollection<ReportDefinitionWrapper>();
            // The reports are sorted by OrderInView, so the checkboxes appear in that order.
            var availableReports = dynamicReportsService.GetAvailablePredefinedReports(false, true)
                .OrderBy(x => x.OrderInView);
            foreach (var predefinedReport in availableReports)
            {
                var wrapper = new ReportDefinitionWrapper
                {
                    PredefinedReport = predefinedReport,
                    IsChecked = false,
                };
                // Each wrapper reports its own checkbox changes. The handler rebuilds the user's
                // full report privilege list from all wrappers.
                wrapper.PropertyChanged += UpdatePredefinedReportPrivileges;
                AvailableReportDefinitions.Add(wrapper);
            }

            // The remove buttons for idents and telecoms are enabled exactly when a row is
            // selected.
            this.CallbackFor(x => x.SelectedIdent).Is(() => CanRemoveIdent = SelectedIdent != null);
            this.CallbackFor(x => x.SelectedTelecom).Is(() => CanRemoveTelecom = SelectedTelecom != null);
            this.CallbackFor(x => x.SelectedSpeciality).Is(() => EnableSpecialityButtons());
            this.CallbackFor(x => x.SelectedRefusjonkodeCoding).Is(() => UpdateUserRefusjonkoding());
            this.CallbackFor(x => x.IsCheckedPrescriptionPrivilegesAll).Is(() => UpdateUserPrescriptionPrivileges());
            this.CallbackFor(x => x.IsCheckedPrescriptionPrivilegesNotA).Is(() => UpdateUserPrescriptionPrivileges());
            this.CallbackFor(x => x.IsCheckedPrescriptionPrivilegesNotAB).Is(() => UpdateUserPrescriptionPrivileges());
            // The full-rights checkbox maps one to one onto HasRightToPrescribeMedications.
            this.CallbackFor(x => x.IsCheckedHasFullRights).Is(() => { if (user != null) { user.HasRightToPrescribeMedications = IsCheckedHasFullRights; } });
            // Each admin checkbox adds or removes one privilege code on the user.
            // UpdateUserPrivilege skips adds and removes that would not change anything.
            this.CallbackFor(x => x.HasTemplateAdminPrivilege).Is(() => UpdateUserPrivilege(HasTemplateAdminPrivilege, UserPrivileges.ManagePrescriptionTemplates));
            this.CallbackFor(x => x.HasFestAdminPrivilege).Is(() => UpdateUserPrivilege(HasFestAdminPrivilege, UserPrivileges.ManageFestUpdates));
            this.CallbackFor(x => x.HasMessageLogAdminPrivilege).Is(() => UpdateUserPrivilege(HasMessageLogAdminPrivilege, UserPrivileges.ViewMessageLog));
            this.CallbackFor(x => x.HasCreateCustomKortDosesPrivilege).Is(() => UpdateUserPrivilege(HasCreateCustomKortDosesPrivilege, UserPrivileges.CreateCustomKortDoses));
            this.CallbackFor(x => x.HasDeletePrescriptionsPrivilege).Is(() => UpdateUserPrivilege(HasDeletePrescriptionsPrivilege, UserPrivileges.DeletePrescriptionsAndCave));
            this.CallbackFor(x => x.HasManageLocalMedicationsPrivilege).Is(() => UpdateUserPrivilege(HasManageLocalMedicationsPrivilege, UserPrivileges.ManageLocalMedications));
            this.CallbackFor(x => x.HasPerformKjLookups).Is(() =>
            {
                UpdateUserPrivilege(HasPerformKjLookups, UserPrivileges.PerformKJLookups);
                // The without-consent option can be enabled only while the base lookup privilege
                // is on. Turning the base privilege off does not clear the without-consent
                // privilege itself.
                CanPerformKjLookupsWithoutConsent = HasPerformKjLookups;
            });
            this.CallbackFor(x => x.HasPerformKjLookupsWithoutConsent).Is(() => UpdateUserPrivilege(HasPerformKjLookupsWithoutConsent, UserPrivileges.PerformKjLookupsWithoutConsent));
            // Both fields are wired so that validity is rechecked whichever field the user types
            // in.
            this.CallbackFor(x => x.Password1).Is(SetPassword);
            this.CallbackFor(x => x.Password2).Is(SetPassword);
            // All four radio flags call the same method, which re-evaluates the whole group and
            // not just the flag that changed.
            this.CallbackFor(x => x.InteractionPopupLevelAll).Is(UpdateInteractionPopupLevel);
            this.CallbackFor(x => x.InteractionPopupLevelRedAndOrange).Is(UpdateInteractionPopupLevel);
            this.CallbackFor(x => x.InteractionPopupLevelRed).Is(UpdateInteractionPopupLevel);
            this.CallbackFor(x => x.InteractionPopupLevelNone).Is(UpdateInteractionPopupLevel);
            this.CallbackFor(x => x.ShowDoubleMedicationPopups).Is(UpdateDoubleMedicationPopups);
            this.CallbackFor(x => x.PllEnabled).Is(UpdatePllEnabled);
            this.CallbackFor(x => x.SingleLineVibDisplayMode).Is(() =>
            {
                if (user != null)
                {
                    user.Preferences.SingleLineVibDisplayMode = SingleLineVibDisplayMode;
                }

                NotSingleLineVibDisplayMode = !SingleLineVibDisplayMode;
            });
            // Picking an organisation cascades to a department selection, and only that department
            // selection is stored on the user.
            this.CallbackFor(x => x.SelectedOrganization).Is(SelectedOrganizationChanged);
            this.CallbackFor(x => x.SelectedAvdeling).Is(() =>
            {
                if (user != null && SelectedAvdeling != null)
                {
                    // Only a department choice is stored. Selecting an organisation alone never
                    // changes DefaultOrganization.
                    user.Preferences.DefaultOrganization = SelectedAvdeling.Id;
                }
            });


            // The validation rule fails whenever IsPasswordValid is false and shows the
            // passwords-must-match message.
            this.RuleFor(x => x.IsPasswordValid).Must(x => x).WithMessage(I18N.C02PasswordsMustMatch);
        }

        /// <summary>
        /// Runs on every property change of a report wrapper. The name filter keeps changes other
        /// than IsChecked from rewriting the list. Without the isInitializing guard, SetUser
        /// clearing every box would set the user's report list to empty before the loaded
        /// privileges are re-applied, so all of them would be lost.
        /// </summary>
        private void UpdatePredefinedReportPrivileges(object sender, PropertyChangedEventArgs e)
        {
            if (isInitializing)
            {
                return;
            }

            if (user != null && e.PropertyName == "IsChecked")
            {
                // The privilege list is rebuilt from every checked report on each toggle rather
                // than patched, so it always mirrors the checkboxes.
                user.PredefinedReportPrivileges = AvailableReportDefinitions
                    .Where(x => x.IsChecked)
                    .Select(x => x.PredefinedReport.ReportId)
                    .ToList();
            }
        }

        /// <summary>
        /// Copies the checkbox straight into the user's preferences. Nothing happens when no user
        /// is loaded.
        /// </summary>
        private void UpdateDoubleMedicationPopups()
        {
            if (user != null)
            {
                user.Preferences.ShowDoubleMedicationPopups = ShowDoubleMedicationPopups;
            }
        }

        /// <summary>
        /// The first true radio flag wins, in the order All, RedAndOrange, Red, None. If none is
        /// true, the stored level is left unchanged.
        /// </summary>
        private void UpdateInteractionPopupLevel()
        {
            if (user == null)
            {
                return;
            }

            // The order of these checks matters during SetUser. Suppose the new user has
            // RedAndOrange and the previous one had Red. Setting All to false first writes Red,
            // because Red is still true. Setting RedAndOrange to true then writes RedAndOrange,
            // and clearing Red keeps it. Only one flag is true at the end, so the final value is
            // correct.
            if (InteractionPopupLevelAll)
            {
                user.Preferences.InteractionPopups = InteractionPopups.All;
            }
            else if (InteractionPopupLevelRedAndOrange)
            {
                user.Preferences.InteractionPopups = InteractionPopups.RedAndOrange;
            }
            else if (InteractionPopupLevelRed)
            {
                user.Preferences.InteractionPopups = InteractionPopups.Red;
            }
            else if (InteractionPopupLevelNone)
            {
                user.Preferences.InteractionPopups = InteractionPopups.None;
            }
        }

        /// <summary>
        /// Copies the PLL checkbox into preferences. IsPllOptionEnabled is computed only in
        /// SetUser, so it is not re-evaluated here.
        /// </summary>
        private void UpdatePllEnabled()
        {
            if (user != null)
            {
                user.Preferences.PllEnabled = PllEnabled;
            }
        }

        /// <summary>
        /// Both buttons depend on CanHaveSpecialities. Remove also needs a selected row.
        /// </summary>
        private void EnableSpecialityButtons()
        {
            // This is called with whatever user is loaded, which can be null when invoked from
            // SetUser or from the selection callback.
            var areSpecialitiesEnabled = checkUserPrivilege.CanHaveSpecialities(user);
            CanRemoveSpeciality = areSpecialitiesEnabled && (SelectedSpeciality != null);
            CanAddSpeciality = areSpecialitiesEnabled;
        }

        /// <summary>
        /// Example: while editing, Password1 "abc" and Password2 "ab" make the pair invalid and
        /// store null. Typing the last "c" makes it valid and stores "abc".
        /// </summary>
        private void SetPassword()
        {
            // Outside editing mode the password is always reported valid. While editing, both
            // fields must be equal; two nulls also count as equal.
            IsPasswordValid = !IsEditingEnabled || Password1 == Password2;
            if (user != null)
            {
                // A password that does not match is stored as null, so no half-typed value reaches
                // the user.
                user.Password = IsPasswordValid ? Password1 : null;
            }
        }

        /// <summary>
        /// Set only for the duration of SetUser. Only UpdatePredefinedReportPrivileges reads it.
        /// </summary>
        private bool isInitializing = false;
        /// <summary>
        /// Loads newUser into every bound property, or resets the form when it is null. When
        /// newUser is not null, context is dereferenced directly for the PLL, lookup and admin
        /// checks, so it must be supplied in that case.
        /// </summary>
        public void SetUser(User newUser, IContext context)
        {
            isInitializing = true;

            // isInitializing suppresses only the report-checkbox handler; every other property
            // callback still fires while the fields below are loaded, so they write the loaded
            // values straight back into the user object. Because user is assigned before them, a
            // change here that reorders assignments can make a callback read or write a
            // half-loaded user.
            CanEditPrivileges = context != null && checkUserPrivilege.CanEditPrivileges(context.User);
            user = newUser;

            // This runs after user is assigned, so a cached organisation list selects against the
            // new user's default at once. In that path a missing default makes the placeholder
            // department be chosen, and its callback then writes Guid.Empty into the user.
            GetOrganizationList(context?.ResponsibleInstitution?.OrganizationHierarchyId);
            HealthcareProfessional newHealthcareProfessional;
            if (newUser != null)
            {
                // A user without professional data gets an empty one, so the rest of the form
                // binds to a non-null object.
                newHealthcareProfessional = newUser.HealthcareProfessional ?? new HealthcareProfessional();
                // Only the list is new here. The Ident objects are shared with the professional
                // record, so edits to an ident's fields reach it directly.
                Identities = new ObservableCollection<Ident>(newHealthcareProfessional.Idents);
                Telecoms = new ObservableCollection<TeleCom>(Populate(newHealthcareProfessional.TeleCom));
                Specialities = new ObservableCollection<UserSpeciality>(newUser.Specialities);
                // The ICD/ICPC selection is looked up by its code. Its callback immediately writes
                // UseIcpc back to the user.
                SelectedRefusjonkodeCoding = newUser.UseIcpc ? RefusjonkodeCodingList.Where(c => c.V == Icpc).FirstOrDefault() : RefusjonkodeCodingList.Where(c => c.V == Icd).FirstOrDefault();
                // At most one of these three is true. If the stored value is none of the three,
                // all of them stay false, and the callbacks leave the user's value as it was.
                IsCheckedPrescriptionPrivilegesAll = newUser.PrescriptionPrivileges == PrescriptionPrivileges.AllAllowed;
                IsCheckedPrescriptionPrivilegesNotA = newUser.PrescriptionPrivileges == PrescriptionPrivileges.AExcluded;
                IsCheckedPrescriptionPrivilegesNotAB = newUser.PrescriptionPrivileges == PrescriptionPrivileges.ABExcluded;
                IsCheckedHasFullRights = newUser.HasRightToPrescribeMedications;
                HasTemplateAdminPrivilege = checkUserPrivilege.CanManagePrescriptionTemplates(newUser);
                HasFestAdminPrivilege = checkUserPrivilege.CanManageFestUpdates(newUser);
                HasMessageLogAdminPrivilege = checkUserPrivilege.CanViewMessageLog(newUser);
                HasCreateCustomKortDosesPrivilege = checkUserPrivilege.CanCreateCustomKortDoses(newUser);
                HasDeletePrescriptionsPrivilege = checkUserPrivilege.CanDeletePrescriptionsAndCave(newUser);
                HasManageLocalMedicationsPrivilege = checkUserPrivilege.CanManageLocalMedications(newUser);
                var institution = institutionService.GetCurrentInstitution();
                // The base privilege is set before the without-consent one, so its callback has
                // already updated CanPerformKjLookupsWithoutConsent when the second flag loads.
                HasPerformKjLookups = checkUserPrivilege.HasPrivilege(newUser, UserPrivileges.PerformKJLookups);
                HasPerformKjLookupsWithoutConsent = checkUserPrivilege.HasPrivilege(newUser, UserPrivileges.PerformKjLookupsWithoutConsent);
                PerformKjLookupsPrivilegeVisibility = checkUserPrivilege.CanConfigureKjernejournalLookupPrivilege(user, context.LocalOrganizationIsPlo, context.LocalOrganizationIsHospital, context.LocalOrganizationIsFastlege) ? Visibility.Visible : Visibility.Collapsed;
                // The without-consent option is shown only when the base lookup option is visible
                // and the local organisation is PLO.
                PerformKjLookupsWithoutConsentPrivilegeVisibility = PerformKjLookupsPrivilegeVisibility == Visibility.Visible && context.LocalOrganizationIsPlo ? Visibility.Visible : Visibility.Collapsed;
                // Each of these four assignments triggers UpdateInteractionPopupLevel, so the
                // stored level can change between lines before it settles. See the example in that
                // method.
                InteractionPopupLevelAll = newUser.Preferences.InteractionPopups == InteractionPopups.All;
                InteractionPopupLevelRedAndOrange = newUser.Preferences.InteractionPopups == InteractionPopups.RedAndOrange;
                InteractionPopupLevelRed = newUser.Preferences.InteractionPopups == InteractionPopups.Red;
                InteractionPopupLevelNone = newUser.Preferences.InteractionPopups == InteractionPopups.None;
                ShowDoubleMedicationPopups = user.Preferences.ShowDoubleMedicationPopups;
                SingleLineVibDisplayMode = user.Preferences.SingleLineVibDisplayMode;
                var editPrescriptionPrivilegeVisibility = checkUserPrivilege.CanViewPrescriptionPrivileges(newUser);
                // Hidden keeps the layout space of the privilege panel, while the KJ and PLL
                // options below use Collapsed and give up their space.
                PrescriptionPrivilegesVisibility = editPrescriptionPrivilegeVisibility ? Visibility.Visible : Visibility.Hidden;
                HasFullRightsVisibility = !editPrescriptionPrivilegeVisibility && checkUserPrivilege.CanOverridePrescriptionSendPriveleges(newUser) ? Visibility.Visible : Visibility.Hidden;
                PllEnabled = user.Preferences.PllEnabled;
                // The PLL option needs both a non-None availability and the configuration
                // privilege for the user being edited.
                PllEnabledVisibility = context.PllAvailability != PllAvailability.None && checkUserPrivilege.CanConfigPllChanges(newUser) ? Visibility.Visible : Visibility.Collapsed;
                // The label depends on whether the availability is user-configurable. Every value
                // other than UserConfigurable gets the second text.
                PllCheckboxText = context.PllAvailability == PllAvailability.UserConfigurable ? I18N.C02PllEnabledCheckboxUser : I18N.C02PllEnabledCheckboxAll;
                // Outside the admin context, the PLL option can only be turned on. Once it is
                // enabled in preferences, the control is disabled.
                IsPllOptionEnabled = context.IsInAdminContext || !user.Preferences.PllEnabled;

                PredefinedReportPrivilegeVisibility = Visibility.Hidden;
                // Every box is cleared first so that reports from a previously loaded user never
                // stay checked. The list is left untouched while isInitializing is set.
                AvailableReportDefinitions.ToList().ForEach(x => x.IsChecked = false);
                if (checkUserPrivilege.CanHavePredefinedReportPrivileges(newUser))
                {
                    // Report privileges are loaded for eligible users, but the checkboxes are
                    // visible only in the admin context.
                    PredefinedReportPrivilegeVisibility = context.IsInAdminContext
                        ? Visibility.Visible
                        : Visibility.Hidden;

                    if (newUser.PredefinedReportPrivileges != null)
                    {
                        // A wrapper with no PredefinedReport stays unchecked instead of throwing.
                        AvailableReportDefinitions.ToList().ForEach(x => x.IsChecked = x.PredefinedReport != null && newUser.PredefinedReportPrivileges.Contains(x.PredefinedReport.ReportId));
                    }
                }
            }
            else
            {
                // With user null, the callbacks that write to the user check for null first, so
                // these assignments only reset what the form shows.
                newHealthcareProfessional = new HealthcareProfessional();
                Identities = new ObservableCollection<Ident>();
                Telecoms = new ObservableCollection<TeleCom>();
                Specialities = new ObservableCollection<UserSpeciality>();
                SelectedRefusjonkodeCoding = null;
                IsCheckedPrescriptionPrivilegesAll = false;
                IsCheckedPrescriptionPrivilegesNotA = false;
                IsCheckedPrescriptionPrivilegesNotAB = false;
                IsCheckedHasFullRights = false;
                HasTemplateAdminPrivilege = false;
                HasFestAdminPrivilege = false;
                HasMessageLogAdminPrivilege = false;
                HasCreateCustomKortDosesPrivilege = false;
                HasDeletePrescriptionsPrivilege = false;
                HasManageLocalMedicationsPrivilege = false;
                HasPerformKjLookups = false;
                // The reset defaults select the All popup level, double-medication popups on, and
                // single-line display.
                InteractionPopupLevelAll = true;
                ShowDoubleMedicationPopups = true;
                SingleLineVibDisplayMode = true;
                PllEnabled = false;
                PllEnabledVisibility = Visibility.Hidden;
                SelectedAvdeling = null;
                PrescriptionPrivilegesVisibility = Visibility.Visible;
                PredefinedReportPrivilegeVisibility = Visibility.Hidden;
                AvailableReportDefinitions.ToList().ForEach(x => x.IsChecked = false);
            }

            // DateOfBirth is reloaded from DateOfBirthExtended each time a user is set.
            newHealthcareProfessional.DateOfBirth = newHealthcareProfessional.DateOfBirthExtended;
            if (newHealthcareProfessional.Address == null)
            {
                // A user without an address gets an empty work address, so the address fields have
                // something to bind to. On save, GetHealthcareProfessional drops it again if
                // nothing was entered.
                newHealthcareProfessional.Address = new Address { Type = AddressType.Arbeidsadresse };
            }
            if (newHealthcareProfessional.Idents == null)
            {
                newHealthcareProfessional.Idents = new List<Ident>();
            }
            // This is assigned last, so bindings see the record only after its address and ident
            // defaults are in place.
            HealthcareProfessional = newHealthcareProfessional;

            // A missing default organisation is normalised to Guid.Empty before the snapshot. The
            // lookup code treats Guid.Empty the same as unset.
            if (newUser != null && !newUser.Preferences.DefaultOrganization.HasValue)
            {
                newUser.Preferences.DefaultOrganization = Guid.Empty;
            }

            // The baseline snapshot is taken only after all fields are loaded and the Address,
            // Idents and DefaultOrganization defaults are filled in. IsDirty compares against this
            // string, so normalising anything after this line would make a freshly opened user
            // look modified.
            userAsString = SerializeUser();
            // SetUser does not clear Password1 and Password2, so validity is recomputed from
            // whatever they still hold. Unlike SetPassword, this does not write user.Password.
            IsPasswordValid = !IsEditingEnabled || Password1 == Password2;
            PasswordVisibility = user != null ? Visibility.Visible : Visibility.Hidden;

            // This is called after user is assigned, so the speciality buttons reflect the new
            // user even if the selection did not change.
            EnableSpecialityButtons();
            isInitializing = false;
        }

        /// <summary>
        /// Returns the User as compact XML, or an empty string when no user is loaded. With no
        /// user, IsDirty is therefore always false.
        /// </summary>
        private string SerializeUser()
        {
            var userAsXmlString = "";
            if (user != null)
            {
                // This passes false so an all-empty address is kept and not nulled. The snapshot
                // therefore stays the same whether or not the user has filled in an address. It
                // still copies the idents and telecoms into the user and pads the HPR id.
                GetHealthcareProfessional(false);

                var doc = new XDocument();
                var serializer = new DataContractSerializer(typeof(User));

                // Disposing the writer completes the XDocument, so the string is taken only after
                // the using block ends.
                using (var writer = doc.CreateWriter())
                    serializer.WriteObject(writer, user);

                // Formatting is disabled so that the comparison string contains no whitespace.
                userAsXmlString = doc.ToString(SaveOptions.DisableFormatting);
            }
            return userAsXmlString;
        }

        /// <summary>
        /// Copies the edited idents and telecoms into HealthcareProfessional and attaches it to the
        /// user. The same object is returned. When no user is loaded, nothing is copied and the
        /// bound record is returned as it is.
        /// </summary>
        public HealthcareProfessional GetHealthcareProfessional(bool clearAddressIfEmpty = true)
        {
            if (user != null)
            {
                if (clearAddressIfEmpty)
                {
                    // On save an address with no field filled in is stored as null rather than as
                    // an empty work address. The check covers only city, country, county, postal
                    // code, postbox and street.
                    if (IsAddressEmpty())
                    {
                        HealthcareProfessional.Address = null;
                    }
                }

                // Only the first ident of type HPR is padded. Any further HPR idents keep their
                // ids as typed.
                var hpr = Identities.FirstOrDefault(x => x != null && x.TypeId == Identity.Hpr);
                if (hpr != null)
                {
                    // HPR numbers are stored left-padded with zeros to nine characters, so "12345"
                    // becomes "000012345". Ids already nine or more characters long are left
                    // unchanged. This mutates the Ident held in Identities.
                    hpr.Id = hpr.Id.PadLeft(9, '0');
                }
                HealthcareProfessional.Idents = Identities;
                HealthcareProfessional.TeleCom = Telecoms;

                user.HealthcareProfessional = HealthcareProfessional;
            }

            return HealthcareProfessional;
        }

        /// <summary>
        /// Each read builds new CS objects from the municipal codes, so results from two reads are
        /// different instances.
        /// </summary>
        public IEnumerable<CS> GetListOfCounties
        {
            get
            {
                return MunicipalCodes.All.Select(type => new CS { V = type.V, DN = type.DN });
            }
        }

        /// <summary>
        /// Returns null when no user is loaded or when the fields differ. When both fields are
        /// null, it returns null too.
        /// </summary>
        public string GetPassword()
        {
            string password = null;

            // Unlike SetPassword, this ignores IsEditingEnabled and returns a value only when both
            // fields are equal.
            if (user != null && Password1 == Password2)
            {
                password = Password1;
            }

            return password;
        }

        public bool IsDirty
        {
            // Dirty tracking works by serialising the whole User with DataContractSerializer and
            // comparing strings. Any edit, or any side effect of GetHealthcareProfessional(false)
            // such as padding the HPR number, counts as a change. Each read costs a full
            // serialisation.
            get { return userAsString != SerializeUser(); }
        }

        /// <summary>
        /// Takes a new baseline after a save. This also runs GetHealthcareProfessional(false), with
        /// the same side effects as IsDirty.
        /// </summary>
        public void ClearDirtyFlag()
        {
            userAsString = SerializeUser();
        }

        /// <summary>
        /// Turns editing on. Validity is not recomputed here; it updates on the next password
        /// change or SetUser.
        /// </summary>
        public void Initialize()
        {
            IsEditingEnabled = true;
        }

        /// <summary>
        /// The checks are not else-chained. If more than one box were true, the last one checked
        /// wins, in the order All, NotA, NotAB.
        /// </summary>
        private void UpdateUserPrescriptionPrivileges()
        {
            // These checks are not else-chained, so if several flags were true at once, the last
            // true one would decide the value.
            if (user != null)
            {
                if (IsCheckedPrescriptionPrivilegesAll)
                {
                    user.PrescriptionPrivileges = PrescriptionPrivileges.AllAllowed;
                }
                if (IsCheckedPrescriptionPrivilegesNotA)
                {
                    user.PrescriptionPrivileges = PrescriptionPrivileges.AExcluded;
                }
                if (IsCheckedPrescriptionPrivilegesNotAB)
                {
                    user.PrescriptionPrivileges = PrescriptionPrivileges.ABExcluded;
                }
            }
        }

        /// <summary>
        /// Grants or revokes one privilege code on the user. Adding stores a new CodedValue built
        /// from the code and display name. Removing deletes every entry whose code matches, so
        /// duplicates that were already there are cleared too.
        /// </summary>
        private void UpdateUserPrivilege(bool newValue, CodedString privilegeType)
        {
            if (user != null)
            {
                // Adding and removing are guarded by HasPrivilege, so repeated toggles never add a
                // duplicate entry or remove a missing one.
                if (newValue && !checkUserPrivilege.HasPrivilege(user, privilegeType))
                {
                    user.Privileges.Add(new CodedValue { V = privilegeType.V, DN = privilegeType.DN });
                }
                else if (!newValue && checkUserPrivilege.HasPrivilege(user, privilegeType))
                {
                    user.Privileges.RemoveAll(p => p.V == privilegeType.V);
                }
            }
        }

        private void UpdateUserRefusjonkoding()
        {
            // A null selection, as when no user is loaded, leaves UseIcpc as it was.
            if (user != null && SelectedRefusjonkodeCoding != default(CodedString))
            {
                // Any selection other than ICPC, which in this list can only be ICD, sets UseIcpc
                // to false.
                user.UseIcpc = SelectedRefusjonkodeCoding.V == Icpc;
            }
        }

        private void InitializeRefusjonkodeCodingsystem()
        {
            // ICD is listed first and ICPC second, and SetUser looks them up by code, not by
            // position.
            RefusjonkodeCodingList = new ObservableCollection<CodedString>
                                         {
                                             new CodedString { V = Icd, DN = I18N.C02Icd },
                                             new CodedString { V = Icpc, DN = I18N.C02Icpc }
                                         };
        }

        /// <summary>
        /// Fills in missing telecom type names in place on the caller's objects, then returns a
        /// lazy filtered sequence. The sequence is evaluated when the ObservableCollection in
        /// SetUser copies it.
        /// </summary>
        private static IEnumerable<TeleCom> Populate(IList<TeleCom> teleComs)
        {
            teleComs = teleComs ?? new List<TeleCom>();
            var lookUpDictionary = CodingSystems.TeleCom.All.ToDictionary(x => x.V);
            foreach (var comTeleCom in teleComs)
            {
                // Only telecoms that have a type code but no display name get one filled from the
                // coding system. Codes not in the coding system keep an empty name.
                if (comTeleCom.TypeTelecom != null && !string.IsNullOrWhiteSpace(comTeleCom.TypeTelecom.V) && string.IsNullOrWhiteSpace(comTeleCom.TypeTelecom.DN))
                {
                    var item = comTeleCom;
                    // On a miss, TryGetValue leaves type null, so the check below skips the entry.
                    lookUpDictionary.TryGetValue(item.TypeTelecom.V, out CodedString type);
                    if (type != default(CodedString))
                    {
                        item.TypeTelecom.DN = type.DN;
                    }
                }
            }
            // Entries without a type code are dropped from the list. GetHealthcareProfessional
            // then writes the filtered list back, so they are lost on save.
            return teleComs.Where(x => x.TypeTelecom != null && !string.IsNullOrWhiteSpace(x.TypeTelecom.V));
        }

        /// <summary>
        /// Any SelectedIdent is left alone. The new row is not selected automatically.
        /// </summary>
        public void AddIdent()
        {
            // A new ident starts blank with the first known id type.
            Identities.Add(new Ident { Id = "", TypeId = UserIdList.GetListOfIds.First() });
        }

        public void RemoveIdent()
        {
            if (SelectedIdent != null)
            {
                Identities.Remove(SelectedIdent);
            }
        }

        public void AddTelecom()
        {
            // A new telecom starts as a bare "tel:" URI with the first telecom type, so it passes
            // the type-code filter in Populate on the next load.
            Telecoms.Add(new TeleCom
            {
                TeleAddress = new URL { V = new Uri("tel:") },
                TypeTelecom = (CS)TelecomList.GetListTelecom.First()
            });
        }

        public void RemoveTelecom()
        {
            if (SelectedTelecom != null)
            {
                Telecoms.Remove(SelectedTelecom);
            }
        }

        /// <summary>
        /// This reads user.Specialities and writes to it without a null check, so a user must be
        /// loaded first.
        /// </summary>
        public void AddSpeciality()
        {
            // The specialities already held are passed so the picker can exclude them. Cancelling
            // returns the default, and nothing is added.
            var speciality = s46Presenter.SelectSpeciality(user.Specialities.Select(s => s.Speciality));
            if (speciality != default(CodedValue))
            {
                Specialities.Add(new UserSpeciality { Speciality = speciality, IsAddedByUser = true });
                // The user's list is replaced by a copy after each add or remove, so later changes
                // to the collection do not leak into it.
                user.Specialities = Specialities.ToList();
            }
        }

        /// <summary>
        /// Also writes to user without a null check. Nothing happens when no row is selected.
        /// </summary>
        public void RemoveSpeciality()
        {
            if (SelectedSpeciality != null)
            {
                Specialities.Remove(SelectedSpeciality);
                user.Specialities = Specialities.ToList();
            }
        }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this is true for a null address or for one
        /// with all six fields empty. The address Type is not checked, so the default work address
        /// from SetUser counts as empty.
        /// </summary>
        private bool IsAddressEmpty()
        {
            var address = HealthcareProfessional.Address;
            return address == null || string.IsNullOrEmpty(address.City) && address.Country == null && address.County == null && string.IsNullOrEmpty(address.PostalCode) && string.IsNullOrEmpty(address.Postbox) && string.IsNullOrEmpty(address.StreetAdr);
        }

        /// <summary>
        /// When the local organisation is not a hospital, nothing is fetched, and both lists and
        /// selections stay as they are. The id limits the query to the responsible institution's
        /// part of the hierarchy and may be null.
        /// </summary>
        private void GetOrganizationList(Guid? organizationHierarchyId)
        {
            if (ReseptIssuedByDefaultVisibility == Visibility.Visible)
            {
                // Organisation nodes are fetched once per view model and reused for later users.
                // Only the selection is recomputed for the new user.
                if (allOrganizationNodes != null)
                {
                    SetSelectedOrganization();
                    return;
                }

                // The result arrives through the callback, possibly after SetUser has returned and
                // after the dirty snapshot has been taken.
                organizationHierachyService.GetByType(NodeType.Department, organizationHierarchyId, null, GetOrganizationListCallback);
            }
        }

        /// <summary>
        /// A null result is ignored. A null value gives a list that holds only the placeholder, and
        /// the cache stays null, so the next SetUser asks again.
        /// </summary>
        private void GetOrganizationListCallback(IResult<IList<OrganizationHierarchy>> result)
        {
            if (result != null)
            {
                allOrganizationNodes = result.Value;
                OrganizationList = allOrganizationNodes != null ? new ObservableCollection<OrganizationHierarchy>(allOrganizationNodes.Where(x => x.NodeType == NodeType.Organization)) : new ObservableCollection<OrganizationHierarchy>();
                // The empty node at index 0 gives a "none" choice in the list and is the fallback
                // selection.
                OrganizationList.Insert(0, emptyOrganizationNode);

                // DefaultOrganization was already normalised, so a matching default department is
                // written back unchanged and the user does not look dirty. A stored default that
                // is not among the fetched nodes ends with the placeholder selected, which writes
                // Guid.Empty and makes IsDirty true.
                SetSelectedOrganization();
            }
        }

        /// <summary>
        /// Example: the default is department D under organisation O. The root node of D is O, so O
        /// is selected, which in turn lists O's departments and selects D.
        /// </summary>
        private void SetSelectedOrganization()
        {
            OrganizationHierarchy selectedOrganization = null;

            // Guid.Empty means no default was chosen, so the placeholder first entry is selected
            // instead. The stored default is a department id, and the organisation shown is that
            // department's root node.
            if (user?.Preferences?.DefaultOrganization != null && user.Preferences.DefaultOrganization != Guid.Empty)
            {
                // This relies on allOrganizationNodes having been loaded. SetSelectedOrganization
                // is only reached from the callback or when the list was already fetched.
                var defaultOrg = allOrganizationNodes.FirstOrDefault(x => x.Id == user.Preferences.DefaultOrganization);

                if (defaultOrg != null)
                {
                    // If the department's root is not one of the listed organisations, this yields
                    // null and the placeholder is used.
                    selectedOrganization = OrganizationList.FirstOrDefault(x => x.Id == defaultOrg.GetRootNode().Id);
                }
            }

            SelectedOrganization = selectedOrganization ?? (OrganizationList != null && OrganizationList.Any() ? OrganizationList[0] : null);
        }

        /// <summary>
        /// Rebuilds the department list for the chosen organisation and selects the user's default
        /// department if it belongs there. If the cache or the organisation is null, the previous
        /// AvdelingList is kept and its first entry is selected.
        /// </summary>
        private void SelectedOrganizationChanged()
        {
            OrganizationHierarchy selectedAvdeling = null;

            if (allOrganizationNodes != null && SelectedOrganization != null)
            {
                AvdelingList =
                new ObservableCollection<OrganizationHierarchy>(
                    allOrganizationNodes.Where(
                        x => x.NodeType == NodeType.Department && x.GetRootNode().Id == SelectedOrganization.Id));
                // An empty placeholder is placed first here as well. Choosing it writes Guid.Empty
                // as the default organisation through the SelectedAvdeling callback.
                AvdelingList.Insert(0, emptyOrganizationNode);
                if (user?.Preferences != null && user.Preferences.DefaultOrganization != null && user.Preferences.DefaultOrganization != Guid.Empty)
                {
                    var defaultOrganization = user.Preferences.DefaultOrganization; ;
                    // Matches the stored department id directly against the rebuilt list, so a
                    // default from another organisation is not found.
                    selectedAvdeling = AvdelingList.FirstOrDefault(x => x.Id == defaultOrganization);
                }
            }

            // When the user's default is not in this organisation, the first entry is selected,
            // which is the empty placeholder.
            SelectedAvdeling = selectedAvdeling ?? (AvdelingList != null && AvdelingList.Any() ? AvdelingList[0] : null);
        }
    }
}
