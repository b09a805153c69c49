/*
 * Runs a six-page setup wizard for a server installation. It waits until the application server
 * answers, lets the user describe a SQL Server database and has the server verify it, installs the
 * schema and certificates, creates a first administrator, and stores the connection string through
 * the registry provider. Pages are ConfigListItem entries whose Completed flags are kept in step
 * with the CanNextPageN properties by callbacks registered in the constructor, so most logic runs
 * when a property is set rather than through direct calls. SelectedIndex is the hub: setting it
 * marks the selected item and runs that page's Validate method. NextPage2 can skip the schema
 * page, or also the administrator page, depending on what verification found.
 */
using VALMEBEX.Client.Framework;
namespace FM.Client.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Diagnostics;
	using System.IO;
	using System.ServiceModel;
	using System.Threading;
	using System.Windows;
	using System.Xml.Linq;

	using FM.Client.Framework;
	using FM.Client.Model;
	using FM.Client.Model.SmartCard;
	using FM.Common.ClientServerApi.Anonymous;
	using FM.Common.ClientServerApi.Faults;
	using FM.Common.Framework;

	using ServicesManager = FM.Client.Framework.ServicesManager;

	[HelpContext(155)]
	public class S55ConfigurationWizardViewModel : ViewModelBase<S55ConfigurationWizardViewModel>, IHaveDocumentsToSignUsingSmartCard, ISystemNotification
	{
		private List<ConfigListItem> items;

		private int selectedindex;

		private bool canverifyconnectionstring;

		private bool caninstalldbschema;

		private bool cancreatesuperuser;

		private bool cannext;

		private bool cannextpage0;

		private bool cannextpage2;

		private bool cannextpage3;

		private bool cannextpage4;

		private bool cannextpage5;

		private bool canrunadminclient;

		private ISignDocumentsUsingSmartCard smartcarddocumentsigner;

		private bool cancheckinstallcertificate;

		private ServicesManager.ServiceState servicestatus;

		private string servicestatustext;

		private bool canstartservice;

		private Visibility servicestatusvisibility;

		private Visibility startservicebuttonvisibility;

		private string applicationserverconnectionstatedescription;

		private string sqlserverexpressdownloadurl;

		private Visibility sqlserverinstallationconfirmedvisibility;

		private string sqlserverversion;

		private bool authenticationtypewindows;

		private bool authenticationtypesqlserver;

		private bool authenticationtypeadvanced;

		private Visibility authenticationtypewindowsdetailvisibility;

		private Visibility authenticationtypesqlserverdetailvisibility;

		private Visibility authenticationtypeadvanceddetailvisibility;

		private string authenticationservername;

		private string authenticationdatabasename;

		private string authenticationusername;

		private string authenticationpassword;

		private string authenticationconnectionstring;

		private string authenticationstatedescription;

		private string installschemastatedescription;

		private string installrfcertificateresultdescription;

		private bool installrfcertificatechecked;

		private string installverisigncertificateresultdescription;

		private bool signingstarted;

		private string createsuperusersuccessfulmessage;

		private Visibility createsuperusersuccessfulmessagevisibility;

		private string createsuperusererrormessage;

		private Visibility createsuperusererrormessagevisibility;

		private string adminusername;

		private bool associatesmartcardwithadmin;

		private Visibility documentsignervisibility;

		private string adminpassword;

		private string adminpassword2;

		private bool ispasswordvalid;

		private readonly IWcfConfigurationWizardService appServer;

		private readonly ICertificateService certificateService;

		private readonly IServerRegistryProvider serverRegistryProvider;

		/// <summary>
		/// One-shot timer (AutoReset false) that re-runs ValidatePage0 700 ms after a failed ping.
		/// Only that failure path restarts it, so polling stops once a ping succeeds.
		/// </summary>
		private readonly System.Timers.Timer appServerPollingTimer;

		/// <summary>
		/// The six page items are created once in the constructor and put into Items in index order
		/// 0 to 5, so Items.IndexOf(page) equals the page's own index. GoToPage and
		/// ValidateSelectedPage depend on that match.
		/// </summary>
		private readonly ConfigListItem page0Welcome;

		private readonly ConfigListItem page1InstallDb;

		private readonly ConfigListItem page2ConfigDb;

		private readonly ConfigListItem page3InstallSchema;

		private readonly ConfigListItem page4SuperUser;

		private readonly ConfigListItem page5Finish;

		/// <summary>
		/// Name of the Windows service whose state page 0 shows and which StartApplicationServer
		/// tries to start.
		/// </summary>
		private const string EReseptForskrivningsmodulServerServiceName = "eResept Forskrivningsmodul Server";

		/// <summary>
		/// Set by VerifyConnectionString when the server reports an existing database of this
		/// system in staging mode. NextPage2 then skips the schema page.
		/// </summary>
		private bool authenticationConnectionHasBeenConfirmedWithAnExistingPrescriptionModuleDatabaseInStagingMode;

		/// <summary>
		/// Set when verification found an existing database in production mode. NextPage2 then
		/// skips both the schema and administrator pages and goes straight to the finish page.
		/// </summary>
		private bool authenticationConnectionHasBeenConfirmedWithAnExistingPrescriptionModuleDatabaseInProductionMode;

		/// <summary>
		/// Every setter in this class stores the value and raises the change notification
		/// unconditionally, even when the new value equals the old one. ValidatePage4 relies on
		/// this by assigning properties to themselves to re-run their callbacks.
		/// </summary>
		public List<ConfigListItem> Items
		{
			get
			{
				return this.items;
			}

			set
			{
				this.items = value;
				this.RaisePropertyChanged("Items");
			}
		}

		/// <summary>
		/// Two callbacks are registered for this property in the constructor. One updates item
		/// selection and validates the newly selected page; the other refreshes CanRunAdminClient
		/// when the finish page (index 5) is shown.
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				return this.selectedindex;
			}

			set
			{
				this.selectedindex = value;
				this.RaisePropertyChanged("SelectedIndex");
			}
		}

		public bool CanVerifyConnectionString
		{
			get
			{
				return this.canverifyconnectionstring;
			}

			set
			{
				this.canverifyconnectionstring = value;
				this.RaisePropertyChanged("CanVerifyConnectionString");
			}
		}

		public bool CanInstallDbSchema
		{
			get
			{
				return this.caninstalldbschema;
			}

			set
			{
				this.caninstalldbschema = value;
				this.RaisePropertyChanged("CanInstallDbSchema");
			}
		}

		public bool CanCreateSuperuser
		{
			get
			{
				return this.cancreatesuperuser;
			}

			set
			{
				this.cancreatesuperuser = value;
				this.RaisePropertyChanged("CanCreateSuperuser");
			}
		}

		public bool CanNext
		{
			get
			{
				return this.cannext;
			}

			set
			{
				this.cannext = value;
				this.RaisePropertyChanged("CanNext");
			}
		}

		public bool CanNextPage0
		{
			get
			{
				return this.cannextpage0;
			}

			set
			{
				this.cannextpage0 = value;
				this.RaisePropertyChanged("CanNextPage0");
			}
		}

		public bool CanNextPage2
		{
			get
			{
				return this.cannextpage2;
			}

			set
			{
				this.cannextpage2 = value;
				this.RaisePropertyChanged("CanNextPage2");
			}
		}

		public bool CanNextPage3
		{
			get
			{
				return this.cannextpage3;
			}

			set
			{
				this.cannextpage3 = value;
				this.RaisePropertyChanged("CanNextPage3");
			}
		}

		public bool CanNextPage4
		{
			get
			{
				return this.cannextpage4;
			}

			set
			{
				this.cannextpage4 = value;
				this.RaisePropertyChanged("CanNextPage4");
			}
		}

		public bool CanNextPage5
		{
			get
			{
				return this.cannextpage5;
			}

			set
			{
				this.cannextpage5 = value;
				this.RaisePropertyChanged("CanNextPage5");
			}
		}

		public bool CanRunAdminClient
		{
			get
			{
				return this.canrunadminclient;
			}

			set
			{
				this.canrunadminclient = value;
				this.RaisePropertyChanged("CanRunAdminClient");
			}
		}

		public ISignDocumentsUsingSmartCard SmartCardDocumentSigner
		{
			get
			{
				return this.smartcarddocumentsigner;
			}

			set
			{
				this.smartcarddocumentsigner = value;
				this.RaisePropertyChanged("SmartCardDocumentSigner");
			}
		}

		public bool CanCheckInstallCertificate
		{
			get
			{
				return this.cancheckinstallcertificate;
			}

			set
			{
				this.cancheckinstallcertificate = value;
				this.RaisePropertyChanged("CanCheckInstallCertificate");
			}
		}

		public ServicesManager.ServiceState ServiceStatus
		{
			get
			{
				return this.servicestatus;
			}

			set
			{
				this.servicestatus = value;
				this.RaisePropertyChanged("ServiceStatus");
			}
		}

		public string ServiceStatusText
		{
			get
			{
				return this.servicestatustext;
			}

			set
			{
				this.servicestatustext = value;
				this.RaisePropertyChanged("ServiceStatusText");
			}
		}

		public bool CanStartService
		{
			get
			{
				return this.canstartservice;
			}

			set
			{
				this.canstartservice = value;
				this.RaisePropertyChanged("CanStartService");
			}
		}

		public Visibility ServiceStatusVisibility
		{
			get
			{
				return this.servicestatusvisibility;
			}

			set
			{
				this.servicestatusvisibility = value;
				this.RaisePropertyChanged("ServiceStatusVisibility");
			}
		}

		public Visibility StartServiceButtonVisibility
		{
			get
			{
				return this.startservicebuttonvisibility;
			}

			set
			{
				this.startservicebuttonvisibility = value;
				this.RaisePropertyChanged("StartServiceButtonVisibility");
			}
		}

		public string ApplicationServerConnectionStateDescription
		{
			get
			{
				return this.applicationserverconnectionstatedescription;
			}

			set
			{
				this.applicationserverconnectionstatedescription = value;
				this.RaisePropertyChanged("ApplicationServerConnectionStateDescription");
			}
		}

		public string SqlServerExpressDownloadUrl
		{
			get
			{
				return this.sqlserverexpressdownloadurl;
			}

			set
			{
				this.sqlserverexpressdownloadurl = value;
				this.RaisePropertyChanged("SqlServerExpressDownloadUrl");
			}
		}

		public Visibility SqlServerInstallationConfirmedVisibility
		{
			get
			{
				return this.sqlserverinstallationconfirmedvisibility;
			}

			set
			{
				this.sqlserverinstallationconfirmedvisibility = value;
				this.RaisePropertyChanged("SqlServerInstallationConfirmedVisibility");
			}
		}

		/// <summary>
		/// Filled from the verification result and reset to null whenever the server name changes,
		/// so a version from one server is not shown next to another server's name.
		/// </summary>
		public string SqlServerVersion
		{
			get
			{
				return this.sqlserverversion;
			}

			set
			{
				this.sqlserverversion = value;
				this.RaisePropertyChanged("SqlServerVersion");
			}
		}

		public bool AuthenticationTypeWindows
		{
			get
			{
				return this.authenticationtypewindows;
			}

			set
			{
				this.authenticationtypewindows = value;
				this.RaisePropertyChanged("AuthenticationTypeWindows");
			}
		}

		public bool AuthenticationTypeSqlServer
		{
			get
			{
				return this.authenticationtypesqlserver;
			}

			set
			{
				this.authenticationtypesqlserver = value;
				this.RaisePropertyChanged("AuthenticationTypeSqlServer");
			}
		}

		public bool AuthenticationTypeAdvanced
		{
			get
			{
				return this.authenticationtypeadvanced;
			}

			set
			{
				this.authenticationtypeadvanced = value;
				this.RaisePropertyChanged("AuthenticationTypeAdvanced");
			}
		}

		public Visibility AuthenticationTypeWindowsDetailVisibility
		{
			get
			{
				return this.authenticationtypewindowsdetailvisibility;
			}

			set
			{
				this.authenticationtypewindowsdetailvisibility = value;
				this.RaisePropertyChanged("AuthenticationTypeWindowsDetailVisibility");
			}
		}

		public Visibility AuthenticationTypeSqlServerDetailVisibility
		{
			get
			{
				return this.authenticationtypesqlserverdetailvisibility;
			}

			set
			{
				this.authenticationtypesqlserverdetailvisibility = value;
				this.RaisePropertyChanged("AuthenticationTypeSqlServerDetailVisibility");
			}
		}

		public Visibility AuthenticationTypeAdvancedDetailVisibility
		{
			get
			{
				return this.authenticationtypeadvanceddetailvisibility;
			}

			set
			{
				this.authenticationtypeadvanceddetailvisibility = value;
				this.RaisePropertyChanged("AuthenticationTypeAdvancedDetailVisibility");
			}
		}

		public string AuthenticationServerName
		{
			get
			{
				return this.authenticationservername;
			}

			set
			{
				this.authenticationservername = value;
				this.RaisePropertyChanged("AuthenticationServerName");
			}
		}

		public string AuthenticationDatabaseName
		{
			get
			{
				return this.authenticationdatabasename;
			}

			set
			{
				this.authenticationdatabasename = value;
				this.RaisePropertyChanged("AuthenticationDatabaseName");
			}
		}

		public string AuthenticationUserName
		{
			get
			{
				return this.authenticationusername;
			}

			set
			{
				this.authenticationusername = value;
				this.RaisePropertyChanged("AuthenticationUserName");
			}
		}

		public string AuthenticationPassword
		{
			get
			{
				return this.authenticationpassword;
			}

			set
			{
				this.authenticationpassword = value;
				this.RaisePropertyChanged("AuthenticationPassword");
			}
		}

		/// <summary>
		/// Whether typed directly in advanced mode or built from the detail fields, any change here
		/// clears page 2's Completed flag. A previously verified connection must therefore be
		/// verified again before Next is allowed.
		/// </summary>
		public string AuthenticationConnectionString
		{
			get
			{
				return this.authenticationconnectionstring;
			}

			set
			{
				this.authenticationconnectionstring = value;
				this.RaisePropertyChanged("AuthenticationConnectionString");
			}
		}

		public string AuthenticationStateDescription
		{
			get
			{
				return this.authenticationstatedescription;
			}

			set
			{
				this.authenticationstatedescription = value;
				this.RaisePropertyChanged("AuthenticationStateDescription");
			}
		}

		public string InstallSchemaStateDescription
		{
			get
			{
				return this.installschemastatedescription;
			}

			set
			{
				this.installschemastatedescription = value;
				this.RaisePropertyChanged("InstallSchemaStateDescription");
			}
		}

		public string InstallRfCertificateResultDescription
		{
			get
			{
				return this.installrfcertificateresultdescription;
			}

			set
			{
				this.installrfcertificateresultdescription = value;
				this.RaisePropertyChanged("InstallRfCertificateResultDescription");
			}
		}

		/// <summary>
		/// Starts true in the constructor. When false, InstallRfCertificate installs nothing and
		/// reports failure.
		/// </summary>
		public bool InstallRfCertificateChecked
		{
			get
			{
				return this.installrfcertificatechecked;
			}

			set
			{
				this.installrfcertificatechecked = value;
				this.RaisePropertyChanged("InstallRfCertificateChecked");
			}
		}

		public string InstallVerisignCertificateResultDescription
		{
			get
			{
				return this.installverisigncertificateresultdescription;
			}

			set
			{
				this.installverisigncertificateresultdescription = value;
				this.RaisePropertyChanged("InstallVerisignCertificateResultDescription");
			}
		}

		/// <summary>
		/// While true, updateCanCreateSuperuser disallows creating the administrator with a smart
		/// card.
		/// </summary>
		public bool SigningStarted
		{
			get
			{
				return this.signingstarted;
			}

			set
			{
				this.signingstarted = value;
				this.RaisePropertyChanged("SigningStarted");
			}
		}

		public string CreateSuperUserSuccessfulMessage
		{
			get
			{
				return this.createsuperusersuccessfulmessage;
			}

			set
			{
				this.createsuperusersuccessfulmessage = value;
				this.RaisePropertyChanged("CreateSuperUserSuccessfulMessage");
			}
		}

		public Visibility CreateSuperUserSuccessfulMessageVisibility
		{
			get
			{
				return this.createsuperusersuccessfulmessagevisibility;
			}

			set
			{
				this.createsuperusersuccessfulmessagevisibility = value;
				this.RaisePropertyChanged("CreateSuperUserSuccessfulMessageVisibility");
			}
		}

		public string CreateSuperUserErrorMessage
		{
			get
			{
				return this.createsuperusererrormessage;
			}

			set
			{
				this.createsuperusererrormessage = value;
				this.RaisePropertyChanged("CreateSuperUserErrorMessage");
			}
		}

		public Visibility CreateSuperUserErrorMessageVisibility
		{
			get
			{
				return this.createsuperusererrormessagevisibility;
			}

			set
			{
				this.createsuperusererrormessagevisibility = value;
				this.RaisePropertyChanged("CreateSuperUserErrorMessageVisibility");
			}
		}

		public string AdminUsername
		{
			get
			{
				return this.adminusername;
			}

			set
			{
				this.adminusername = value;
				this.RaisePropertyChanged("AdminUsername");
			}
		}

		public bool AssociateSmartcardWithAdmin
		{
			get
			{
				return this.associatesmartcardwithadmin;
			}

			set
			{
				this.associatesmartcardwithadmin = value;
				this.RaisePropertyChanged("AssociateSmartcardWithAdmin");
			}
		}

		public Visibility DocumentSignerVisibility
		{
			get
			{
				return this.documentsignervisibility;
			}

			set
			{
				this.documentsignervisibility = value;
				this.RaisePropertyChanged("DocumentSignerVisibility");
			}
		}

		public string AdminPassword
		{
			get
			{
				return this.adminpassword;
			}

			set
			{
				this.adminpassword = value;
				this.RaisePropertyChanged("AdminPassword");
			}
		}

		/// <summary>
		/// Confirmation entry; SetPassword compares it with AdminPassword whenever either changes.
		/// </summary>
		public string AdminPassword2
		{
			get
			{
				return this.adminpassword2;
			}

			set
			{
				this.adminpassword2 = value;
				this.RaisePropertyChanged("AdminPassword2");
			}
		}

		public bool IsPasswordValid
		{
			get
			{
				return this.ispasswordvalid;
			}

			set
			{
				this.ispasswordvalid = value;
				this.RaisePropertyChanged("IsPasswordValid");
			}
		}

		/// <summary>
		/// Registration order matters here: callbacks are attached before the properties they watch
		/// are set. Then the stored connection string is loaded, and finally SelectedIndex is set
		/// to 0, which validates page 0 and starts the server polling. Properties set before their
		/// callbacks exist, such as Items and the download address, raise notifications that
		/// nothing here reacts to.
		/// </summary>
		public S55ConfigurationWizardViewModel(IWcfConfigurationWizardService appServer, ICertificateService certificateService, IServerRegistryProvider serverRegistryProvider)
		{
			this.appServer = appServer;
			this.certificateService = certificateService;
			this.serverRegistryProvider = serverRegistryProvider;

			// The address lives in a bindable property, so DownloadSqlServerExpress opens whatever
			// value it currently holds.
			this.SqlServerExpressDownloadUrl = "https://www.microsoft.com/en-US/download/details.aspx?id=42299";

			this.page0Welcome = new ConfigListItem(0) { Caption = I18N.S55Page0Welcome };
			this.page1InstallDb = new ConfigListItem(1) { Caption = I18N.S55Page1InstallDb };
			this.page2ConfigDb = new ConfigListItem(2) { Caption = I18N.S55Page2ConfigDb };
			this.page3InstallSchema = new ConfigListItem(3) { Caption = I18N.S55Page3InstallSchema };
			this.page4SuperUser = new ConfigListItem(4) { Caption = I18N.S55Page4SuperUser };
			this.page5Finish = new ConfigListItem(5) { Caption = I18N.S55Page5Finished };

			this.Items = new List<ConfigListItem> { this.page0Welcome, this.page1InstallDb, this.page2ConfigDb, this.page3InstallSchema, this.page4SuperUser, this.page5Finish };

			this.appServerPollingTimer = new System.Timers.Timer() { Interval = 700, AutoReset = false, Enabled = false };
			// Elapsed fires on a thread-pool thread, so ValidatePage0 is marshalled to the UI
			// thread before it touches bound properties.
			this.appServerPollingTimer.Elapsed += (sender, e) => DispatcherHelper.ExecuteSyncOnUiThread(ValidatePage0);

			this.CallbackFor(x => x.SelectedIndex).Is(
				() =>
				{
					// Only the item whose Index equals SelectedIndex gets IsSelected true. An
					// index outside 0 to 5 leaves none selected and then makes
					// ValidateSelectedPage throw.
					foreach (var c in this.Items)
					{
						c.IsSelected = (c.Index == this.SelectedIndex);
					}
					this.ValidateSelectedPage();
				});

			#region Page0

			this.CallbackFor(x => x.CanNextPage0).Is(
				() =>
				{
					// Once the server has answered, the page is marked done and the service status
					// panel is hidden. While false, the panel stays visible so the service state
					// and start button can be seen.
					this.page0Welcome.Completed = this.CanNextPage0;
					this.ServiceStatusVisibility = this.CanNextPage0 ? Visibility.Collapsed : Visibility.Visible; 
					this.ApplicationServerConnectionStateDescription = this.page0Welcome.Completed ? I18N.S55WelcomeStatusConnectedMessage : I18N.S55WelcomeStatusNotConnectedMessage;
				});

			this.CallbackFor(x => x.ServiceStatus).Is(
				() =>
					{
						// The start button is shown only for the Stopped state. Any state not
						// listed below, including the Unknown that ValidatePage0 sets when the
						// query throws, is shown as not installed.
						this.StartServiceButtonVisibility = this.ServiceStatus == ServicesManager.ServiceState.Stopped ? Visibility.Visible : Visibility.Collapsed;
						switch (this.ServiceStatus)
						{
							case ServicesManager.ServiceState.Running:
								this.ServiceStatusText = I18N.S55ServiceStateRunning;
								break;
							case ServicesManager.ServiceState.Stopped:
								this.ServiceStatusText = I18N.S55ServiceStateStopped;
								break;
							case ServicesManager.ServiceState.Paused:
								this.ServiceStatusText = I18N.S55ServiceStatePaused;
								break;
							case ServicesManager.ServiceState.StartPending:
								this.ServiceStatusText = I18N.S55ServiceStateStartPending;
								break;
							case ServicesManager.ServiceState.StopPending:
								this.ServiceStatusText = I18N.S55ServiceStateStopPending;
								break;
							case ServicesManager.ServiceState.ContinuePending:
								this.ServiceStatusText = I18N.S55ServiceStateContinuePending;
								break;
							case ServicesManager.ServiceState.PausePending:
								this.ServiceStatusText = I18N.S55ServiceStatePausePending;
								break;
							default:
								this.ServiceStatusText = I18N.S55ServiceStateNotInstalled;
								break;
						}
					});

			#endregion // Page0

			#region Page2

			this.CallbackFor(x => x.CanNextPage2).Is(
				() =>
				{
					// Setting CanNextPage2 also resets AuthenticationStateDescription to the
					// validated or not-validated text. VerifyConnectionString depends on this
					// reset before it appends or replaces detail lines.
					this.page2ConfigDb.Completed = this.CanNextPage2;
					this.AuthenticationStateDescription = this.page2ConfigDb.Completed ? I18N.S55DbConfigMessageConfigHasBeenValidated : I18N.S55DbConfigMessageConfigHasNotBeenValidated;
				});

			// Builds a string only in Windows and SQL Server modes; in advanced mode nothing is
			// built and the typed string is kept. Null fields become empty strings. Example:
			// server db1, database fm, Windows mode gives a string with Data Source=db1, Initial
			// Catalog=fm, Integrated Security=True, Enlist=False and
			// MultipleActiveResultSets=True.
			Action buildConnectionString = () =>
			{
				if (this.AuthenticationTypeWindows || this.AuthenticationTypeSqlServer)
				{
					var sb = new SqlConnectionStringBuilder();
					sb.DataSource = this.AuthenticationServerName ?? string.Empty;
					sb.InitialCatalog = this.AuthenticationDatabaseName ?? string.Empty;
					// Windows mode ignores the user name and password fields, even if they hold
					// values.
					if (this.AuthenticationTypeWindows)
					{
						sb.IntegratedSecurity = true;
					}
					else if (this.AuthenticationTypeSqlServer)
					{
						sb.UserID = this.AuthenticationUserName ?? string.Empty;
						sb.Password = this.AuthenticationPassword ?? string.Empty;
					}
					sb.Enlist = false;
					sb.MultipleActiveResultSets = true;
					this.AuthenticationConnectionString = sb.ConnectionString;
				}
			};

			// Shows only the detail panel for the selected mode and rebuilds the string. Because
			// the three mode flags are separate properties, each flag change runs this once.
			Action changeOfAuthenticationConnectionType = () =>
				{
					this.AuthenticationTypeWindowsDetailVisibility = this.AuthenticationTypeWindows ? Visibility.Visible : Visibility.Collapsed;
					this.AuthenticationTypeSqlServerDetailVisibility = this.AuthenticationTypeSqlServer ? Visibility.Visible : Visibility.Collapsed;
					this.AuthenticationTypeAdvancedDetailVisibility = this.AuthenticationTypeAdvanced ? Visibility.Visible : Visibility.Collapsed;
					buildConnectionString();
				};
			this.CallbackFor(x => x.AuthenticationTypeWindows).Is(changeOfAuthenticationConnectionType);
			this.CallbackFor(x => x.AuthenticationTypeSqlServer).Is(changeOfAuthenticationConnectionType);
			// ExecuteNow also runs the action immediately. With all three flags still false, every
			// detail panel starts collapsed.
			this.CallbackFor(x => x.AuthenticationTypeAdvanced).Is(changeOfAuthenticationConnectionType).ExecuteNow();

			this.CallbackFor(x => x.AuthenticationServerName).Is(
				() =>
				{
					this.SqlServerVersion = null;
					buildConnectionString();
				});
			this.CallbackFor(x => x.AuthenticationDatabaseName).Is(buildConnectionString);
			this.CallbackFor(x => x.AuthenticationUserName).Is(buildConnectionString);
			this.CallbackFor(x => x.AuthenticationPassword).Is(buildConnectionString);

			// Clearing Completed first makes ValidatePage2 compute CanNextPage2 as false, which
			// withdraws an earlier successful verification.
			this.CallbackFor(x => x.AuthenticationConnectionString).Is(
				() =>
					{
						this.page2ConfigDb.Completed = false;
						this.ValidatePage2();
					});

			#endregion // Page2

			#region Page3

			// Both start enabled. The CanNextPage3 callback disables the install button and the
			// certificate option after a successful schema install.
			this.InstallRfCertificateChecked = true;
			this.CanCheckInstallCertificate = true;

			this.CallbackFor(x => x.CanNextPage3).Is(
				() =>
				{
					// After success the install button and certificate checkbox are disabled, so a
					// second install cannot be started from this page. InstallDbSchema may later
					// overwrite the success text set here with a warning.
					this.page3InstallSchema.Completed = this.CanNextPage3;
					this.CanInstallDbSchema = !this.CanNextPage3;
					this.CanCheckInstallCertificate = !this.CanNextPage3;
					if (this.page3InstallSchema.Completed)
					{
						this.InstallSchemaStateDescription = I18N.S55SchemaInstallSuccessful;
					}
				});

			#endregion // Page3

			#region Page4

			// Page 4 counts as done once CreateSuperuser succeeds. NextPage2 can also mark it done
			// directly when it skips the page.
			this.CallbackFor(x => x.CanNextPage4).Is(
				() =>
				{
					this.page4SuperUser.Completed = this.CanNextPage4; 
				});

			// The smart-card condition applies only when AssociateSmartcardWithAdmin is true;
			// otherwise a non-blank user name with matching non-blank passwords is enough. The &&
			// chain short-circuits, so CanSign is read only after the name and password checks
			// pass. During construction the user name is still null, so CanSign is not read there.
			Action updateCanCreateSuperuser = () =>
				{
					this.CanCreateSuperuser = !string.IsNullOrWhiteSpace(this.AdminUsername) && !string.IsNullOrWhiteSpace(this.AdminPassword) && this.IsPasswordValid && ((!this.SigningStarted && this.SmartCardDocumentSigner.CanSign) || !this.AssociateSmartcardWithAdmin);
				};

			// Each assignment of a signer subscribes to its CanSignChanged event, so the create
			// button follows changes in the signer's CanSign.
			this.CallbackFor(x => x.SmartCardDocumentSigner).Is(() => { this.SmartCardDocumentSigner.CanSignChanged += (obj, arg) => updateCanCreateSuperuser(); });
			this.CallbackFor(x => x.SigningStarted).Is(updateCanCreateSuperuser);

			// Success and error messages exclude each other: a non-blank success clears the error,
			// whose callback then collapses the error panel, and vice versa. Clearing to null only
			// collapses a panel, so the two callbacks do not keep triggering each other.
			this.CallbackFor(x => x.CreateSuperUserSuccessfulMessage).Is(
				() =>
				{
					if (!string.IsNullOrWhiteSpace(this.CreateSuperUserSuccessfulMessage))
					{
						this.CreateSuperUserErrorMessage = null;
						this.CreateSuperUserSuccessfulMessageVisibility = Visibility.Visible;
					}
					else
					{
						this.CreateSuperUserSuccessfulMessageVisibility = Visibility.Collapsed;
					}
				}).ExecuteNow();

			this.CallbackFor(x => x.SelectedIndex).Is(
				() =>
				{
					if (this.SelectedIndex == 5)
					{
						// The shortcut's presence is checked each time the finish page is entered,
						// so the run button reflects the current file system.
						this.CanRunAdminClient = File.Exists(this.GetAdminClientLink());
					}
				});

			this.CallbackFor(x => x.CreateSuperUserErrorMessage).Is(
				() =>
				{
					if (!string.IsNullOrWhiteSpace(this.CreateSuperUserErrorMessage))
					{
						this.CreateSuperUserSuccessfulMessage = null;
						this.CreateSuperUserErrorMessageVisibility = Visibility.Visible;
					}
					else
					{
						this.CreateSuperUserErrorMessageVisibility = Visibility.Collapsed;
					}
				}).ExecuteNow();

			// Editing the user name or toggling smart-card association clears any previous result
			// message.
			this.CallbackFor(x => x.AdminUsername).Is(
				() =>
					{ 
						this.CreateSuperUserSuccessfulMessage = null;
						this.CreateSuperUserErrorMessage = null;
						updateCanCreateSuperuser(); 
					});

			this.CallbackFor(x => x.AssociateSmartcardWithAdmin).Is(
				() =>
					{
						this.CreateSuperUserSuccessfulMessage = null;
						this.CreateSuperUserErrorMessage = null;
						this.DocumentSignerVisibility = this.AssociateSmartcardWithAdmin ? Visibility.Visible : Visibility.Collapsed; 
						updateCanCreateSuperuser(); 
					});
			// Set after its callback is registered, so the signer panel starts visible and the
			// create button state is computed.
			this.AssociateSmartcardWithAdmin = true;

			this.CallbackFor(x => x.AdminPassword).Is(
				() =>
					{
						// SetPassword runs first so that IsPasswordValid is current when the
						// button state is recomputed.
						this.SetPassword();
						updateCanCreateSuperuser(); 
					});

			this.CallbackFor(x => x.AdminPassword2).Is(
				() =>
					{
						this.SetPassword();
						updateCanCreateSuperuser(); 
					});

			// Valideringsregler
			this.RuleFor(x => x.IsPasswordValid).Must(x => x).WithMessage(I18N.S55PasswordsMustMatch);
			this.RuleFor(x => x.AdminUsername).Must(x => !string.IsNullOrWhiteSpace(this.AdminUsername)).WithMessage(I18N.S55AdminUsernameRequired);
			this.RuleFor(x => x.AdminPassword).Must(x => !string.IsNullOrWhiteSpace(this.AdminPassword)).WithMessage(I18N.S55AdminPasswordRequired);

			#endregion // Page4

			#region Page5

			this.CallbackFor(x => x.CanNextPage5).Is(
				() =>
				{
					this.page5Finish.Completed = this.CanNextPage5; 
				});

			#endregion // Page5

			// Runs after all callbacks exist so that loaded values pass through them. It switches
			// to advanced mode last, which leaves the loaded string untouched because
			// buildConnectionString does nothing in that mode.
			this.InitializeConnectionStringFromRegistry();

			// Raising SelectedIndex runs ValidatePage0, which queries the service and sends the
			// first ping.
			this.SelectedIndex = 0; // Initialiser til første configside
		}
		
		/// <summary>
		/// Starts the administration shortcut only if the file exists; a .lnk file is opened
		/// through the shell. Exceptions from Process.Start are caught and ignored.
		/// </summary>
		public void RunAdminClient()
		{
			var path = GetAdminClientLink();
			if (File.Exists(path))
			{
				var si = new ProcessStartInfo(path) 
									{ 
										CreateNoWindow = true,
										RedirectStandardError = false, 
										RedirectStandardOutput = false, 
										RedirectStandardInput = false,
									};

				try
				{
					Process.Start(si);
				}
				catch (Exception)
				{
				}
			}
		}

		private string GetAdminClientLink()
		{
			// The path is the all-users Start menu programs folder plus a fixed subfolder and
			// shortcut name. Both RunAdminClient and the page 5 check look only at that exact
			// place.
			var appDirPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonPrograms);
			return Path.Combine(appDirPath, "eResept Forskrivningsmodul", "eResept Forskrivningsmodul Systemadministrasjon.lnk");
		}

		private void SetPassword()
		{
			// True only for identical, non-blank entries. For example, abc and abc give true, abc
			// and abd give false, and two single spaces give false because the first entry is
			// blank.
			this.IsPasswordValid = this.AdminPassword == this.AdminPassword2 && !string.IsNullOrWhiteSpace(this.AdminPassword);
		}

		public void DownloadSqlServerExpress()
		{
			// Process.Start with an address opens it through the shell, normally in the default
			// browser.
			Process.Start(this.SqlServerExpressDownloadUrl);
		}

		/// <summary>
		/// Prefills page 2 from a stored connection string: the parsed parts fill the detail fields
		/// and the full string is kept as stored. A registry or parse error leaves the fields empty
		/// and the wizard in its default state.
		/// </summary>
		private void InitializeConnectionStringFromRegistry()
		{
			try
			{
				var connectionString = this.serverRegistryProvider.DatabaseConnectionString;
				if (!string.IsNullOrWhiteSpace(connectionString))
				{
					// Assigning ConnectionString parses it and throws on a malformed value; the
					// catch below absorbs that.
					var connectionStringBuilder = new SqlConnectionStringBuilder { ConnectionString = connectionString };
					this.AuthenticationUserName = connectionStringBuilder.UserID;
					this.AuthenticationPassword = connectionStringBuilder.Password;
					this.AuthenticationServerName = connectionStringBuilder.DataSource;
					this.AuthenticationDatabaseName = connectionStringBuilder.InitialCatalog;
					// No mode flag is set yet at this point, so the part setters above did not
					// rebuild anything, and this assignment keeps the stored text exactly.
					this.AuthenticationConnectionString = connectionString;
					this.AuthenticationTypeAdvanced = true;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Asks the application server to classify the connection string and derives page 2's state
		/// from the result. Next is allowed only for a server of major version 10 or newer that
		/// holds either no database yet or an existing database of this system. The description
		/// shown to the user is rebuilt on every call.
		/// </summary>
		public void VerifyConnectionString()
		{
			var result = this.appServer.VerifyConnectionString(this.AuthenticationConnectionString);

			this.SqlServerVersion = result.ServerVersionDescription;

			// Both flags are recomputed on every verification, so a later failed or different
			// result clears an earlier page skip in NextPage2.
			this.authenticationConnectionHasBeenConfirmedWithAnExistingPrescriptionModuleDatabaseInStagingMode = (result.Result == ConnectionStringValidationResult.Database_Exists_Is_PrescriptionServerDatabase);
			this.authenticationConnectionHasBeenConfirmedWithAnExistingPrescriptionModuleDatabaseInProductionMode = (result.Result == ConnectionStringValidationResult.Database_Exists_Is_PrescriptionServerDatabase_InProductionMode);

			var versionString = result.ServerVersionNumber;
			int version;
			// Only the major part is parsed. 10.50.1600 gives 10 and passes; 9.00.5000 gives 9 and
			// fails; null, blank or non-numeric text such as abc gives 0 and fails.
			if (string.IsNullOrWhiteSpace(versionString) || !int.TryParse(versionString.Split('.')[0], out version))
			{
				version = 0;
			}
			var serverVersionSatisfactory = version >= 10;

			// The branch below reads page2ConfigDb.Completed, which only the CanNextPage2 callback
			// updates. That callback also resets the description that the branch appends to.
			this.CanNextPage2 = serverVersionSatisfactory &&
				((result.Result == ConnectionStringValidationResult.Ok_Database_Not_Exists) || this.authenticationConnectionHasBeenConfirmedWithAnExistingPrescriptionModuleDatabaseInStagingMode || this.authenticationConnectionHasBeenConfirmedWithAnExistingPrescriptionModuleDatabaseInProductionMode);

			// On success a second line naming the kind of target is appended to the validated
			// text.
			if (this.page2ConfigDb.Completed)
			{
				// Connection string has been validated    
				if (result.Result == ConnectionStringValidationResult.Ok_Database_Not_Exists)
				{
					this.AuthenticationStateDescription = string.Format("{0}\n{1}", this.AuthenticationStateDescription, I18N.S55DbConfigMessageOkConnectionToANewDatabase);
				}
				else if (result.Result == ConnectionStringValidationResult.Database_Exists_Is_PrescriptionServerDatabase)
				{
					this.AuthenticationStateDescription = string.Format("{0}\n{1}", this.AuthenticationStateDescription, I18N.S55DbConfigMessageOkConnectingToAnExistingDatabase);
				}
				else if (result.Result == ConnectionStringValidationResult.Database_Exists_Is_PrescriptionServerDatabase_InProductionMode)
				{
					this.AuthenticationStateDescription = string.Format("{0}\n{1}", this.AuthenticationStateDescription, I18N.S55DbConfigMessageOkConnectingToAnExistingDatabaseInProductionMode);
				}
			}
			else
			{
				// On failure a message is chosen for each known failure kind. Other results leave
				// it null, and the not-validated text from the callback remains unless the server
				// is too old.
				string validationDescription = null;

				// Connection string has not been validated
				switch (result.Result)
				{
					case ConnectionStringValidationResult.ConnectionStringNotValid_EmptyString:
						validationDescription = I18N.S55DbConfigMessageNoConnectionStringToValidate;
						break;
					case ConnectionStringValidationResult.ConnectionStringNotValid_ConnectionStringFormatInvalid:
						validationDescription = I18N.S55DbConfigMessageInvalidFormat;
						break;
					case ConnectionStringValidationResult.ConnectionStringNotValid_DatabaseServerConnectionFailed:
						validationDescription = I18N.S55DbConfigMessageCannotConnectToDatabaseServer;
						break;
					case ConnectionStringValidationResult.ConnectionStringNotValid_InitialCatalogNotDefined:
						validationDescription = I18N.S55DbConfigMessageInitialCatalogNotDefined;
						break;
					case ConnectionStringValidationResult.ConnectionStringNotValid_InsufficientRightsOnDatabaseServerToCreateDatabase:
						validationDescription = I18N.S55DbConfigMessageInsufficientRightsOnDbServerToCreateDatabase;
						break;
					case ConnectionStringValidationResult.ConnectionStringNotValid_InsufficientRightsOnDatabaseServerToQuerySystemTables:
						validationDescription = I18N.S55DbConfigMessageInsufficientRightsOnDbServerToQuerySystemTables;
						break;
					case ConnectionStringValidationResult.ConnectionStringNotValid_Db_Not_PrescriptionServerDatabase:
						validationDescription = I18N.S55DbConfigMessageDatabaseIsForSomeOtherSystem;
						break;
					default:
						break;
				}
				if (!serverVersionSatisfactory)
				{
					// With no other message the format yields the too-old text followed by a
					// newline, which Trim removes.
					validationDescription = string.Format("{0}\n{1}", I18N.S55DbConfigMessageDatabaseServerIsTooOld, validationDescription).Trim();
				}

				if (!string.IsNullOrWhiteSpace(validationDescription))
				{
					// The server's own error text, when present, goes on a second line below the
					// translated message.
					if (string.IsNullOrWhiteSpace(result.ErrorMessage))
					{
						this.AuthenticationStateDescription = validationDescription;
					}
					else
					{
						this.AuthenticationStateDescription = string.Format("{0}\n{1}", validationDescription, result.ErrorMessage);
					}
				}
			}
		}

		/// <summary>
		/// Installs the schema through the server and then tries both certificate installs,
		/// whatever the schema outcome. Each step reports into its own description property, so a
		/// schema failure does not hide the certificate results.
		/// </summary>
		public void InstallDbSchema()
		{
			try
			{
				var result = this.appServer.InstallDatabaseSchema(this.AuthenticationConnectionString);
				// Item1 is the success flag and Item2 extra text: error detail on failure or a
				// warning on success. On success the CanNextPage3 callback has already set the
				// success text, which a non-empty Item2 then replaces with the warning.
				this.CanNextPage3 = result.Item1;
				if (!result.Item1)
				{
					this.InstallSchemaStateDescription = string.Format("{0}\n{1}\n\n{2}", I18N.S55SchemaInstallError, result.Item2, I18N.S55SchemaInstallTryAgain);
				}
				else if (!string.IsNullOrEmpty(result.Item2))
				{
					this.InstallSchemaStateDescription = string.Format("{0}\n{1}", I18N.S55SchemaInstallWarning, result.Item2);
				}
			}
			catch (FaultException<MethodOnlyAvailableInStagingModeFault>)
			{
				// The server answers with this fault when schema installation is refused outside
				// staging mode.
				this.InstallSchemaStateDescription = I18N.S55SchemaInstallErrorNotInStagingMode;
			}
			catch (FaultException<DatabaseFault> ex)
			{
				this.InstallSchemaStateDescription = string.Format("{0}\n{1}\n\n{2}", I18N.S55SchemaInstallError, ex.Detail.ErrorDetail, I18N.S55SchemaInstallTryAgain);
			}
			catch (Exception ex)
			{
				this.InstallSchemaStateDescription = string.Format("{0}\n{1}\n\n{2}", I18N.S55SchemaInstallError, ex.Message, I18N.S55SchemaInstallTryAgain);
			}

			this.InstallRfCertificate();
			this.InstallVerisignCa();
		}

		/// <summary>
		/// Looks for the root certificate file in the parent directory of the path the server
		/// reports and asks the certificate service to install it if needed. Any result other than
		/// Success is reported as failure.
		/// </summary>
		private void InstallVerisignCa()
		{
			try
			{
				var assemblyDirectoryInfo = Directory.GetParent(this.appServer.GetServerInstallationPath());
				var result = this.certificateService.InstallRootCACertificateIfNeeded(assemblyDirectoryInfo.FullName, "verisign root.cer");
				this.InstallVerisignCertificateResultDescription = (result == CertificateServiceResultType.Success) ? I18N.S55InstallVerisignCertificateSuccess : I18N.S55InstallVerisignCertificateFailure;
			}
			catch (UnauthorizedAccessException)
			{
				// Directory errors produce messages naming the installation path, which is fetched
				// from the server again here.
				this.InstallVerisignCertificateResultDescription = I18N.S55CertificateSchemaUnauthorizedDirectoryAccess(this.appServer.GetServerInstallationPath());
			}
			catch (DirectoryNotFoundException)
			{
				this.InstallVerisignCertificateResultDescription = I18N.S55CertificateDirectoryNotFound(this.appServer.GetServerInstallationPath());
			}
			catch (Exception)
			{
				this.InstallVerisignCertificateResultDescription = I18N.S55InstallVerisignCertificateFailure;
			}
		}

		/// <summary>
		/// When enabled, installs the encryption certificate from the same directory and stores its
		/// thumbprint in the database through the server, using the current connection string.
		/// </summary>
		private void InstallRfCertificate()
		{
			try
			{
				if (this.InstallRfCertificateChecked)
				{
					var assemblyDirectoryInfo = Directory.GetParent(this.appServer.GetServerInstallationPath());
					var result = this.certificateService.InstallRfCertificateFromWizard(Path.Combine(assemblyDirectoryInfo.FullName, "krypteringssertifikat_reseptformidler_mars2022.cer"));
					// FailedToInstallCaCertificate still leads to the thumbprint being written;
					// the message then tells the two outcomes apart.
					if (result.ResultType == CertificateServiceResultType.Success || result.ResultType == CertificateServiceResultType.FailedToInstallCaCertificate)
					{
						// Write thumbprint to database
						this.appServer.SetRfCertificateThumbprint(this.AuthenticationConnectionString, result.CertificateThumbprint);

						this.InstallRfCertificateResultDescription = (result.ResultType == CertificateServiceResultType.Success) ? 
							I18N.S55InstallRfCertificateSuccess : 
							I18N.S55InstallRfCertificateSuccessButFailedToInstallCaCertificate;
					}
					else
					{
						this.InstallRfCertificateResultDescription = I18N.S55InstallRfCertificateFailure;
					}
				}
				else
				{
					this.InstallRfCertificateResultDescription = I18N.S55InstallRfCertificateFailure;
				}
			}
			catch (UnauthorizedAccessException)
			{
				this.InstallRfCertificateResultDescription = I18N.S55CertificateSchemaUnauthorizedDirectoryAccess(this.appServer.GetServerInstallationPath());
			}
			catch (DirectoryNotFoundException)
			{
				this.InstallRfCertificateResultDescription = I18N.S55CertificateDirectoryNotFound(this.appServer.GetServerInstallationPath());
			}
			catch (Exception)
			{
				this.InstallRfCertificateResultDescription = I18N.S55InstallRfCertificateFailure;
			}
		}

		/// <summary>
		/// Creates the first administrator in two stages: an optional smart-card signature, then
		/// the server call. A failure in the first stage shows the error and returns before the
		/// server is contacted.
		/// </summary>
		public void CreateSuperuser()
		{
			// Clearing both messages first hides any earlier result for the new attempt.
			this.CreateSuperUserSuccessfulMessage = null;
			this.CreateSuperUserErrorMessage = null;

			// Without smart-card association the message stays the no-card variant and doc stays
			// null, so null is sent as the signature element.
			var successMessage = I18N.S55SuperUserSuccessfullyCreatedWithoutSmartCard;
			XDocument doc = null;
			try
			{

				// When a smart card is to be tied to the admin, a placeholder document is signed,
				// and its root element is sent with the request to create the user. If signing
				// throws, the error is shown and no user is created.
				if (this.AssociateSmartcardWithAdmin)
				{
					doc = new XDocument(new XElement("dummy"));
					this.SmartCardDocumentSigner.Sign(doc, false, null, null);
					successMessage = I18N.S55SuperUserSuccessfullyCreated;
				}
			}
			catch (FaultException<DocumentSignatureFault> ex)
			{
				// A signature fault carries its own detail message, which is shown below the fixed
				// text.
				var message = string.Format("{0}\n{1}", I18N.S55SuperUserUnableToAssociateSmartCard, ex.Detail.Message);
				this.CreateSuperUserErrorMessage = message;
				return;
			}
			catch (Exception ex) 
			{
				var message = string.Format("{0}\n{1}", I18N.S55SuperUserUnableToAssociateSmartCard, ex.Message);
				this.CreateSuperUserErrorMessage = message;
				return;
			}

			try
			{
				this.appServer.CreateSuperUser(this.AdminUsername, this.AdminPassword, doc?.Root);
				// Through its callback, CanNextPage4 marks page 4 completed before the success
				// text is shown.
				this.CanNextPage4 = true;
				this.CreateSuperUserSuccessfulMessage = successMessage;
			}
			catch (FaultException<MethodOnlyAvailableInStagingModeFault>)
			{
				this.InstallSchemaStateDescription = I18N.S55SuperUserErrorNotInStagingMode;
			}
			catch (FaultException<UnexpectedFault> ex)
			{
				// Unexpected server faults show their detail text; any other exception shows its
				// message.
				var message = string.Format("{0}\n{1}", I18N.S55SuperUserUnableToCreate, ex.Detail.ErrorDetail);
				this.CreateSuperUserErrorMessage = message;
			}
			catch (Exception ex)
			{
				var message = string.Format("{0}\n{1}", I18N.S55SuperUserUnableToCreate, ex.Message);
				this.CreateSuperUserErrorMessage = message;
			}
		}

		/// <summary>
		/// Relies on Items holding each page at its own index. A page not in Items gives -1, which
		/// makes ValidateSelectedPage throw.
		/// </summary>
		private void GoToPage(ConfigListItem page)
		{
			this.SelectedIndex = this.Items.IndexOf(page);
		}

		/// <summary>
		/// Page 1 has no checks of its own, so it is marked completed as soon as it is entered.
		/// </summary>
		public void NextPage0() 
		{
			this.GoToPage(this.page1InstallDb);
			this.page1InstallDb.Completed = true;
		}

		public void NextPage1()
		{
			this.GoToPage(this.page2ConfigDb);
		}

		/// <summary>
		/// Uses the flags from the last VerifyConnectionString. A production database skips both
		/// setup pages and a staging database skips only the schema page; in both cases the
		/// connection string is stored now, because NextPage3 will not run. A new database goes to
		/// the schema page and is stored there later.
		/// </summary>
		public void NextPage2()
		{
			if (this.authenticationConnectionHasBeenConfirmedWithAnExistingPrescriptionModuleDatabaseInProductionMode)
			{
				// Valgt databasen er produksjonsdatabasen, hopp derfor over neste steg hvor databasen settes opp
				this.page3InstallSchema.Completed = true;
				this.page4SuperUser.Completed = true;
				this.WriteConnectionStringToRegistry();
				this.GoToPage(this.page5Finish);
			}
			else if (this.authenticationConnectionHasBeenConfirmedWithAnExistingPrescriptionModuleDatabaseInStagingMode)
			{
				// Valgt databasen er i 'Staging mode', hopp derfor over steget hvor databasen settes opp
				this.page3InstallSchema.Completed = true;
				this.WriteConnectionStringToRegistry();
				this.GoToPage(this.page4SuperUser);
			}
			else
			{
				this.GoToPage(this.page3InstallSchema);
			}
		}

		/// <summary>
		/// A failed registry write does not stop navigation. The error is appended to page 2's
		/// description and the caller moves on to the next page.
		/// </summary>
		private void WriteConnectionStringToRegistry()
		{
			try
			{
				// Update registry
				this.serverRegistryProvider.DatabaseConnectionString = this.AuthenticationConnectionString;
			}
			catch (Exception ex)
			{
				this.AuthenticationStateDescription = string.Format("{0}\n{1}, {2}", this.AuthenticationStateDescription, I18N.S55DbConfigMessageCannotWriteToRegisty, ex.Message);
			}
		}

		/// <summary>
		/// Stores the connection string when leaving the schema page, before moving to the
		/// administrator page.
		/// </summary>
		public void NextPage3()
		{
			this.WriteConnectionStringToRegistry();
			this.GoToPage(this.page4SuperUser);
		}

		public void NextPage4()
		{
			this.GoToPage(this.page5Finish);
		}

		public void NextPage5()
		{
			// Next on the last page ends the whole application, not just the wizard view.
			Application.Current.Shutdown();	
		}

		/// <summary>
		/// Called from the SelectedIndex callback. Each page has its own check, and any index
		/// outside 0 to 5 throws.
		/// </summary>
		private void ValidateSelectedPage()
		{
			switch (this.SelectedIndex)
			{
				case 0:
					this.ValidatePage0();
					break;
				case 1:
					this.ValidatePage1();
					break;
				case 2:
					this.ValidatePage2();
					break;
				case 3:
					this.ValidatePage3();
					break;
				case 4:
					this.ValidatePage4();
					break;
				case 5:
					this.ValidatePage5();
					break;
				default:
					throw new IndexOutOfRangeException(string.Format("There is no page with index {0}", this.SelectedIndex));
			}
		}

		/// <summary>
		/// Queries the service state and then pings the application server off the UI thread.
		/// Success sets CanNextPage0. Failure appends a dot to the status text and starts the
		/// one-shot timer, which calls this method again, so page 0 keeps polling about every 700
		/// ms plus ping time until the server answers.
		/// </summary>
		private void ValidatePage0()
		{
			// Check prescription service status
			try
			{
				// A query failure maps to Unknown, which the ServiceStatus callback shows as not
				// installed.
				this.ServiceStatus = ServicesManager.GetServiceState(EReseptForskrivningsmodulServerServiceName);
			}
			catch (Exception)
			{
				this.ServiceStatus = ServicesManager.ServiceState.Unknown;
			}

			// Check the connection with the prescription service
			DispatcherHelper.ExecuteOnSeparateThread( 
				() => this.appServer.Ping(),
				result =>
				{
					if (result.Successful)
					{
						// Bound properties are changed only through the UI thread, since this
						// continuation is wrapped for it.
						DispatcherHelper.ExecuteSyncOnUiThread(() => this.CanNextPage0 = true);
					}
					else
					{
						// Starting from an empty text, three failed pings in a row produce " . .
						// .", showing progress while waiting.
						DispatcherHelper.ExecuteSyncOnUiThread(() => this.ApplicationServerConnectionStateDescription += " .");
						// AutoReset is false, so the timer has to be started again after every
						// failure.
						this.appServerPollingTimer.Start();
					}
					result.Handled = true;
				}
			);
		}

		private void ValidatePage1() 
		{
		}

		/// <summary>
		/// Enables Verify only when the fields the chosen mode needs are filled; advanced mode
		/// needs only the string itself.
		/// </summary>
		private void ValidatePage2()
		{
			if (this.AuthenticationTypeWindows)
			{
				this.CanVerifyConnectionString =
					!string.IsNullOrWhiteSpace(this.AuthenticationServerName) &&
					!string.IsNullOrWhiteSpace(this.AuthenticationDatabaseName) &&
					!string.IsNullOrWhiteSpace(this.AuthenticationConnectionString);
			}
			else if (this.AuthenticationTypeSqlServer)
			{
				this.CanVerifyConnectionString =
					!string.IsNullOrWhiteSpace(this.AuthenticationServerName) &&
					!string.IsNullOrWhiteSpace(this.AuthenticationDatabaseName) &&
					!string.IsNullOrWhiteSpace(this.AuthenticationUserName) &&
					!string.IsNullOrWhiteSpace(this.AuthenticationPassword) &&
					!string.IsNullOrWhiteSpace(this.AuthenticationConnectionString);
			}
			else if (this.AuthenticationTypeAdvanced)
			{
				this.CanVerifyConnectionString = !string.IsNullOrWhiteSpace(this.AuthenticationConnectionString);
			}
			else
			{
				this.CanVerifyConnectionString = false;
			}

			// Next additionally requires a verification that nothing has invalidated since,
			// because any string change clears Completed.
			this.CanNextPage2 = this.CanVerifyConnectionString && this.page2ConfigDb.Completed;
		}

		private void ValidatePage3()
		{
			this.CanInstallDbSchema = true;
		}

		/// <summary>
		/// Re-checks page 4 whenever it is shown, and restores Next from whether the page is
		/// already completed, for example after a production skip or an earlier success.
		/// </summary>
		private void ValidatePage4()
		{
			// Self-assignment raises the notifications again. The user name callback then clears
			// stale result messages, and the button state is recomputed from current values.
			this.AdminUsername = this.AdminUsername;
			this.AdminPassword = this.AdminPassword;
			this.SmartCardDocumentSigner.ValidatePin();
			this.CanNextPage4 = this.page4SuperUser.Completed;
		}

		private void ValidatePage5()
		{
			this.CanNextPage5 = true;
		}

		/// <summary>
		/// Start errors are ignored. The displayed service state changes only when ValidatePage0
		/// runs again.
		/// </summary>
		public void StartApplicationServer()
		{
			try
			{
				ServicesManager.StartService(EReseptForskrivningsmodulServerServiceName);
			}
			catch
			{
			}
		}

		void ISystemNotification.ShowNotification(string message, string title)
		{
		}
	}
}
