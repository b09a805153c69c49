/*
 * Handles the EPJ API calls in the client. Each lookup or write forwards the request's untyped XML
 * to the application server through CallServer, which opens a fresh RequestScope, gives the scoped
 * IEpjApiUserContext the caller's LoginInfo, and casts the XElement answer to the typed reply. The
 * Start calls instead change the client's own user context through SignIn and resolve the
 * institution. They build an IContext for the patient, inbox or CAVE and hand it to Open, which
 * shows the main window and switches context on the UI thread. Every reply uses return code 0 for
 * success and 1 for failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;
using FM.Common.DataModel.ApiCodes;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using IEpjApi = FM.Common.ClientServerApi.Epj.IEpjApi;
using IInstitutionCache = FM.Common.DataModel.EpjApi.IInstitutionCache;
using MH = FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.Model.EpjApi
{
    /// <summary>
    /// The client's side of the EPJ API (the health record system's calls, through the bridge).
    /// Lookups and writes go to the application server over IWcfNewEpjApiService, each inside its
    /// own request scope signed with the calling EPJ user's credentials. StartPasient, StartInbox
    /// and StartCave sign the client in as the calling user and open the main window on the
    /// patient, the inbox or the patient's CAVE; Lukk closes the main window; SkrivUt prints the
    /// reports asked for.
    /// </summary>
    public class EpjApi : IEpjApi
    {
        /// <summary>
        /// Resolves the per-request services (IEpjApiUserContext, IWcfNewEpjApiService) inside each
        /// RequestScope, so server calls do not use instances injected once at construction.
        /// </summary>
        private readonly IServiceLocator serviceLocator;
        /// <summary>
        /// The client's own user context: SignIn overwrites its credentials and institution, so
        /// each Start call or SkrivUt changes who is signed in for the whole client.
        /// </summary>
        private readonly IUserContext userContext;
        private readonly IUserService userService;
        private readonly IWcfPatientService patientService;
        private readonly IPatientPersister patientPersister;
        private readonly IInstitutionCache institutionCache;
        private readonly IContextBuilder contextBuilder;
        private readonly IViewNavigator navigator;
        private readonly IMainViewProvider mainViewProvider;
        private readonly IEpjApiReportPrinter reportPrinter;

        public EpjApi(IServiceLocator serviceLocator, IUserContext userContext, IUserService userService, IWcfPatientService patientService,
            IPatientPersister patientPersister, IInstitutionCache institutionCache, IContextBuilder contextBuilder, IViewNavigator navigator,
            IMainViewProvider mainViewProvider, IEpjApiReportPrinter reportPrinter)
        {
            this.serviceLocator = serviceLocator;
            this.userContext = userContext;
            this.userService = userService;
            this.patientService = patientService;
            this.patientPersister = patientPersister;
            this.institutionCache = institutionCache;
            this.contextBuilder = contextBuilder;
            this.navigator = navigator;
            this.mainViewProvider = mainViewProvider;
            this.reportPrinter = reportPrinter;
        }

        /// <summary>
        /// The texts of the fault-handling decorator that wraps this class.
        /// </summary>
        public I18NProperties I18N => I18NProperties.Instance;

        // lookups and writes, answered by the application server
        public LesCaveSvar LesCave(LesCave parameter) {
            // Each server call follows one pattern. It sends the request's Untyped XML and the
            // LoginInfo to CallServer, then casts the returned XElement to the matching answer
            // type. A null LoginInfo leaves the scoped user context's credentials untouched.
            return (LesCaveSvar)CallServer(parameter.LoginInfo, service => service.LesCave(parameter.Untyped)); }
        public LesVarslingerSvar LesVarslinger(LesVarslinger parameter) {
            return (LesVarslingerSvar)CallServer(parameter.LoginInfo, service => service.LesVarslinger(parameter.Untyped)); }
        public LesTakstSvar LesTakst(LesTakst parameter) {
            return (LesTakstSvar)CallServer(parameter.LoginInfo, service => service.LesTakst(parameter.Untyped)); }
        /// <summary>
        /// The two flags are passed through to the server unchanged; only this call takes arguments
        /// besides the request.
        /// </summary>
        public LesVarerIBrukSvar LesVarerIBruk(LesVarerIBruk parameter, bool convertM1ToV24, bool includeDeleted) {
            return (LesVarerIBrukSvar)CallServer(parameter.LoginInfo, service => service.LesVarerIBruk(parameter.Untyped, convertM1ToV24, includeDeleted)); }
        public SkrivBrukerInfoSvar SkrivBrukerInfo(SkrivBrukerInfo parameter) {
            return (SkrivBrukerInfoSvar)CallServer(parameter.LoginInfo, service => service.SkrivBrukerInfo(parameter.Untyped)); }
        public SkrivCaveSvar SkrivCave(SkrivCave parameter) {
            return (SkrivCaveSvar)CallServer(parameter.LoginInfo, service => service.SkrivCave(parameter.Untyped)); }
        public SkrivKorrespondanseInfoSvar SkrivKorrespondanseInfo(SkrivKorrespondanseInfo parameter) {
            return (SkrivKorrespondanseInfoSvar)CallServer(parameter.LoginInfo, service => service.SkrivKorrespondanseInfo(parameter.Untyped)); }
        public LesSisteVibCaveOppdateringSvar LesSisteVibCaveOppdatering(LesSisteVibCaveOppdatering parameter) {
            return (LesSisteVibCaveOppdateringSvar)CallServer(parameter.LoginInfo, service => service.LesSisteVibCaveOppdatering(parameter.Untyped)); }
        public LesAntallMeldingerForSigneringSvar LesAntallMeldingerForSignering(LesAntallMeldingerForSignering parameter) {
            return (LesAntallMeldingerForSigneringSvar)CallServer(parameter.LoginInfo, service => service.LesAntallMeldingerForSignering(parameter.Untyped)); }
        public SlaSammenPasienterSvar SlaSammenPasienter(SlaSammenPasienter parameter) {
            return (SlaSammenPasienterSvar)CallServer(parameter.LoginInfo, service => service.SlaSammenPasienter(parameter.Untyped)); }
        public SkrivPasientSvar SkrivPasient(SkrivPasient parameter) {
            return (SkrivPasientSvar)CallServer(parameter.LoginInfo, service => service.SkrivPasient(parameter.Untyped)); }
        public LesPasientStatusSvar LesPasientStatus(LesPasientStatus parameter) {
            return (LesPasientStatusSvar)CallServer(parameter.LoginInfo, service => service.LesPasientStatus(parameter.Untyped)); }
        public SkrivLibVedUtskrivningSvar SkrivLibVedUtskrivning(SkrivLibVedUtskrivning parameter) {
            return (SkrivLibVedUtskrivningSvar)CallServer(parameter.LoginInfo, service => service.SkrivLibVedUtskrivning(parameter.Untyped)); }
        public SkrivSystemInfoSvar SkrivSystemInfo(SkrivSystemInfo parameter) {
            return (SkrivSystemInfoSvar)CallServer(parameter.LoginInfo, service => service.SkrivSystemInfo(parameter.Untyped)); }

        // starting the client's windows
        public StartPasientSvar StartPasient(StartPasient parameter)
        {
            // SignIn must come before the patient update and context building, because those calls
            // run under the user context it has just changed.
            var user = SignIn(parameter.LoginInfo);
            var institution = GetInstitution(parameter.LoginInfo);
            // A null result ends the call with return code 1 before any window is shown.
            var patient = patientPersister.UpdatePatient(patientService, parameter.Pasient, true);
            if (patient == null)
            {
                return new StartPasientSvar { Returkode = 1, InternFeilmelding = "Patient not found or not registered." };
            }

            var organisasjon = parameter.Organisasjon;
            // The null-conditional operators let a request without Innleggelse or Organisasjon
            // pass nulls into the context instead of throwing.
            var context = contextBuilder.ForPatient(patient, user, navigator.CurrentContext, null, institution, null, null,
                parameter.Innleggelse?.InnleggelsesTidspunkt, parameter.Samstillingstekst,
                organisasjon?.Sone, organisasjon?.Delsone, null);
            // The return code reflects only whether the navigator accepted the new context. The
            // window is shown first, so a refused context change still leaves it open but returns
            // 1.
            var opened = Open(context, CallbackSpecFor(parameter.Callback, CallbackType.CallbackClosePatient, parameter.LoginInfo, parameter.SessionId));
            return new StartPasientSvar { Returkode = opened ? 0 : 1 };
        }

        public StartInboxSvar StartInbox(StartInbox parameter)
        {
            var user = SignIn(parameter.LoginInfo);
            var institution = GetInstitution(parameter.LoginInfo);
            // The inbox context is built for the user alone, without a patient.
            var context = contextBuilder.ForUser(user, institution, null, null, navigator.CurrentContext);
            var opened = Open(context, CallbackSpecFor(parameter.Callback, CallbackType.CallbackCloseInbox, parameter.LoginInfo, parameter.SessionId));
            return new StartInboxSvar { Returkode = opened ? 0 : 1 };
        }

        public StartCaveSvar StartCave(StartCave parameter)
        {
            var user = SignIn(parameter.LoginInfo);
            var institution = GetInstitution(parameter.LoginInfo);
            var patient = patientPersister.UpdatePatient(patientService, parameter.Pasient, true);
            if (patient == null)
            {
                return new StartCaveSvar { Returkode = 1, InternFeilmelding = "Patient not found or not registered." };
            }

            // Unlike StartPasient, this builds its context with the CAVEId from the request and
            // passes no Samstillingstekst or organisation zones.
            var context = contextBuilder.ForPatientCave(patient, user, parameter.CAVEId, navigator.CurrentContext, institution, null, null,
                parameter.Innleggelse?.InnleggelsesTidspunkt);
            var opened = Open(context, CallbackSpecFor(parameter.Callback, CallbackType.CallBackCloseCave, parameter.LoginInfo, parameter.SessionId));
            return new StartCaveSvar { Returkode = opened ? 0 : 1 };
        }

        /// <summary>
        /// Closes the main window without asking; prescriptions left unsent give return code 1.
        /// </summary>
        public LukkSvar Lukk(Lukk parameter)
        {
            // A window that is not open counts as closed, so Lukk with no main window returns Ok.
            // Any status other than SuccessfulyClosedWindow gives code 1 with the localized
            // unsent-items text.
            var status = mainViewProvider.IsMainWindowOpen ? mainViewProvider.ForceCloseWindow() : CloseStatus.SuccessfulyClosedWindow;
            return status == CloseStatus.SuccessfulyClosedWindow
                ? new LukkSvar { Returkode = ReturnCode.Ok }
                : new LukkSvar { Returkode = 1, Feilmelding = I18N.S00PopupPatientHasUnsentItems };
        }

        /// <summary>
        /// Prints the VIB and AK journal of the patients listed, on the configured EPJ printer when
        /// the EPJ asks for the standard printer, else on the printer the user picks.
        /// </summary>
        public SkrivUtSvar SkrivUt(SkrivUt parameter)
        {
            // Called for its side effect of setting the user context's credentials and institution
            // before printing.
            SignIn(parameter.LoginInfo);
            var institution = GetInstitution(parameter.LoginInfo);
            var utskrift = parameter.Utskrift;
            // A missing BrukStandardPrinter becomes false through GetValueOrDefault, so the user
            // then picks the printer.
            var printRequest = new EpjPrintRequest
            {
                UseConfiguratedPrinter = parameter.BrukStandardPrinter.GetValueOrDefault(),
                OrganizationName = institution?.Name,
                OrganizationSone = parameter.Organisasjon?.Sone,
                OrganizationDelsone = parameter.Organisasjon?.Delsone,
            };
            // The Vib and AkJournal sections are filled independently. A request with neither
            // still reaches PrintReports, with both sections left unset.
            if (utskrift?.Vib != null)
            {
                printRequest.Vib = new EpjPrintVibRequest
                {
                    HasToPrintNibFib = utskrift.Vib.TaMedNibFib.GetValueOrDefault(),
                    PatientItems = ToPatientItems(utskrift.Vib.Pasienter, institution)
                };
            }
            if (utskrift?.AkJournal != null)
            {
                printRequest.AkJournal = new EpjPrintAkJournal
                {
                    IncludeAkHistoric = utskrift.AkJournal.MedHistoriskeDoseringer.GetValueOrDefault(),
                    PatientItems = ToPatientItems(utskrift.AkJournal.Pasienter, institution)
                };
            }

            // Ok is returned once PrintReports returns; an exception from it propagates to the
            // caller.
            reportPrinter.PrintReports(printRequest);
            return new SkrivUtSvar { Returkode = ReturnCode.Ok };
        }

        /// <summary>
        /// Runs one server call in a request scope of its own: the scoped user context gets the
        /// EPJ user's credentials, and the scoped proxy signs the call with them.
        /// </summary>
        private XElement CallServer(LoginInfo loginInfo, Func<IWcfNewEpjApiService, XElement> call)
        {
            // Disposing the scope at the end of the using ends the scoped services, so the server
            // call must finish inside it.
            using (new RequestScope())
            {
                // Credentials are set on the scoped context before the service is resolved and
                // called, so the call runs under the EPJ user.
                SetCredentials(serviceLocator.Get<IEpjApiUserContext>(), loginInfo);
                return call(serviceLocator.Get<IWcfNewEpjApiService>());
            }
        }

        private AuthenticatedUserInformation SignIn(LoginInfo loginInfo)
        {
            // Returns the user the user service reports as authenticated after the new credentials
            // are set.
            SetCredentials(userContext, loginInfo);
            return userService.GetAuthenticatedUser();
        }

        /// <summary>
        /// Gives a user context the EPJ user's credentials and institution.
        /// </summary>
        private void SetCredentials(IUserContext context, LoginInfo loginInfo)
        {
            // With a null LoginInfo, neither credentials nor institution change.
            if (loginInfo != null)
            {
                context.SetCredentials(loginInfo.BrukerNavn, loginInfo.Passord);
                // GetInstitution can still return null when the cache has no first institution,
                // hence the check before SetInstitution.
                var institution = GetInstitution(loginInfo);
                if (institution != null)
                {
                    context.SetInstitution(institution.InstitutionId);
                }
            }
        }

        private Institution GetInstitution(LoginInfo loginInfo)
        {
            // Falls back to the first cached institution in two cases: a null or blank HerId ("
            // "), or a HerId the cache does not know. The lookup is skipped for blank ids.
            return (string.IsNullOrWhiteSpace(loginInfo?.HerId) ? null : institutionCache.GetInstitutionByHerId(loginInfo.HerId))
                   ?? institutionCache.GetFirstInstitution();
        }

        private static CallbackSpec CallbackSpecFor(bool callback, CallbackType onClose, LoginInfo loginInfo, string sessionId)
        {
            // With callback false the type is NoCallback. The calling user's name and session id
            // are filled in either way.
            return new CallbackSpec
            {
                CallbackType = callback ? onClose : CallbackType.NoCallback,
                UserNameOfCallingUser = loginInfo?.BrukerNavn,
                EpjSessionId = sessionId
            };
        }

        /// <summary>
        /// Shows the main window and moves it to the new context, on the UI thread.
        /// </summary>
        private bool Open(IContext context, CallbackSpec callbackSpec)
        {
            // Runs synchronously on the UI thread and waits for the result. The window is shown
            // before the context change, and Item1 of the tuple is the success flag returned to
            // the Start calls.
            return DispatcherHelper.ExecuteSyncOnUiThreadAndReturnValue(() =>
            {
                mainViewProvider.ShowMainWindow(callbackSpec);
                return navigator.TryChangeContext(context, true).Item1;
            });
        }

        /// <summary>
        /// The patients of a print request, found by their EPJ (Xxx) id.
        /// </summary>
        private IList<Tuple<Guid, string, string, string, string, Institution>> ToPatientItems(PasientListe pasienter, Institution institution)
        {
            var items = new List<Tuple<Guid, string, string, string, string, Institution>>();
            // A null list or null Pasient collection yields an empty list. Patients the server
            // cannot find are skipped, so three requested with one unknown give two items.
            foreach (var pasient in pasienter?.Pasient ?? Enumerable.Empty<PasientListeItem>())
            {
                // Each patient is looked up by a single ident whose coding system is
                // CodingSystems.Identity.Xxx.
                var patientInfo = new MH.Patient
                {
                    Ident = new List<MH.Ident> { new MH.Ident { Id = pasient.PasientXxxId, TypeId = (MH.CV)CodingSystems.Identity.Xxx } }
                };
                var patient = patientService.GetPatientByPatientInfo(patientInfo.Untyped);
                if (patient != null)
                {
                    // Every item carries the request's institution, and the second and fifth
                    // positions are always null.
                    items.Add(Tuple.Create(patient.Id, (string)null, pasient.Organisasjon?.Sone, pasient.Organisasjon?.Delsone, (string)null, institution));
                }
            }
            return items;
        }
    }
}
