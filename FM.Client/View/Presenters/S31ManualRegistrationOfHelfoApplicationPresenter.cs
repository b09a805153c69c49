/*
 * Opens the S31 view for registering a Helfo application in four ways: for a LIB medication (brand
 * name, free text or preparation), for a NIB product group, to register a reply to an existing
 * application, or to edit one. Each entry point builds a HelfoApplicationsViewer from the
 * patient's applications and the clock. The LIB and NIB paths can first ask whether to continue
 * when a matching application already exists. Each then navigates to the view model and blocks in
 * a nested dispatcher frame until the view closes, and returns the view model's ApplicationSent
 * flag. GetName resolves the display name of an existing application through the medication,
 * preparation or product tree services.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using System;
using System.Linq;
using System.Windows.Threading;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;
using I18NProperties = FM.Client.ViewModel.I18NProperties;
using VALMEBEX.Client.Framework;
using Boolean = System.Boolean;

namespace FM.Client.View.Presenters
{
    public class S31ManualRegistrationOfHelfoApplicationPresenter : ViewModelPresenterBase, IS31ManualRegistrationOfHelfoApplicationPresenter
    {
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IClock clock;
        /// <summary>
        /// Maps an ILegemiddel to the LegemiddelMerkevare whose Id and NavnFormStyrke the LIB path
        /// gives to the view model.
        /// </summary>
        private readonly ILegemiddelToMerkevareMapper merkevareMapper;
        /// <summary>
        /// Used only by GetName, together with prodTreeService, to resolve names of existing
        /// applications.
        /// </summary>
        private readonly IMedicationService medService;
        private readonly IProductTreeService prodTreeService;
        private readonly IPreparationService preparationService;

        public S31ManualRegistrationOfHelfoApplicationPresenter(IViewNavigator navigator,
                                                                IViewAndModelProvider provider,
                                                                IMessageBoxPresenter messageBoxPresenter,
                                                                IClock clock,
                                                                ILegemiddelToMerkevareMapper merkevareMapper,
                                                                IMedicationService medService,
                                                                IProductTreeService prodTreeService,
                                                                IPreparationService preparationService)
            : base(navigator, provider)
        {
            this.clock = clock;
            this.prodTreeService = prodTreeService;
            this.preparationService = preparationService;
            this.medService = medService;
            this.merkevareMapper = merkevareMapper;
            this.messageBoxPresenter = messageBoxPresenter;
        }

        /// <param name="legemiddel">Either legemiddel or preparationId must be set</param>
        /// <param name="preparationId">Either legemiddel or preparationId must be set</param>
        public Boolean ShowS31InLibMode(PatientItem patient,
                                        ILegemiddel legemiddel,
                                        Guid? freeTextMedicationId,
                                        Guid? preparationId,
                                        CodedValue refHjemmel,
                                        Boolean displayHelfoApplicationAlreadyExistsMessage = true)
        {
            // The patient's HelfoApplication feeds the viewer, and refHjemmel is passed to every
            // lookup and to the view model.
            if (patient == null)
                throw new ArgumentNullException("patient");

            if (refHjemmel == null)
                throw new ArgumentNullException("refHjemmel");

            var vaccine = false;
            LegemiddelMerkevare lmr = null;
            Preparation preparation = null;
            // A preparation id takes precedence. When it is set, legemiddel is ignored and never
            // null-checked, vaccine stays false and lmr stays null.
            if (preparationId != null)
            {
                // A null result from LoadPreparation is not rejected here; it only leaves
                // MedicationName null later.
                preparation = preparationService.LoadPreparation(preparationId.Value.ToString());
            }
            else
            {
                if (legemiddel == null)
                    throw new ArgumentNullException("legemiddel");

                lmr = merkevareMapper.Map(legemiddel, true);
                vaccine = legemiddel.IsVaccine;

                // An unmappable legemiddel returns false without any UI, which is the same result
                // the caller gets on cancel.
                if (lmr == null)
                    return false;
            }
               

            var ret = false;
           

            // The same viewer instance is handed to the view model, so the view works on the data
            // that was checked here.
            var helfoViewer = new HelfoApplicationsViewer(patient.HelfoApplication, clock);

            
            if (displayHelfoApplicationAlreadyExistsMessage)
            {
                // Lookup precedence is free text, then preparation, then brand name. For example,
                // with both freeTextMedicationId and preparationId set, the free-text lookup is
                // used even though the preparation was loaded. The brand-name branch is reached
                // only when preparationId is null, and lmr is non-null there because a null
                // mapping returned earlier.
                var helfoStatus = (freeTextMedicationId != null)
                    ? helfoViewer.GetValidHelfoApplicationsForFreeText(freeTextMedicationId.Value, refHjemmel)
                    : (preparationId != null)
                        ? helfoViewer.GetValidHelfoApplicationsForPreparation(preparationId.Value, refHjemmel)
                        : helfoViewer.GetValidHelfoApplicationsForBrandnames(new[]{lmr.Id}, refHjemmel);

                // Any non-empty result triggers the question, regardless of the applications'
                // status. A null or empty result skips it.
                if (helfoStatus != null && helfoStatus.Any())
                {
                    // vaccine can only be true on the legemiddel path.
                    var messageBody = vaccine
                        ? I18NProperties.Instance.S31HelfoApplicationAlreadyExistsForVaccineMessage
                        : I18NProperties.Instance.S31HelfoApplicationAlreadyExistsForLibMessage;
                    // Button 0 is Continue (the default) and button 1 is Cancel.
                    var btn = messageBoxPresenter.ShowQuestion(I18NProperties.Instance.S31HelfoApplicationAlreadyExistsTitle,
                                                               messageBody,
                                                               MessageBoxButtons.Create(I18NProperties.Instance.S31Continue,
                                                                                        I18NProperties.Instance.S31Cancel)
                                                                                .DefaultButtonIndexIs(0));
                    // Cancel returns false without opening the view; any other button value
                    // continues.
                    if (btn == 1)
                    {
                        return false;
                    }
                }
            }

            var frame = new DispatcherFrame();

            var vav = this.provider.For<S31ManualRegistrationOfHelfoApplicationViewModel>();
            navigator.NavigateTo(vav,
                                 (vm) =>
                                 {
                                     // In the preparation path no brand name exists, so
                                     // BrandNameId is null.
                                     vm.BrandNameId = lmr == null ? null : lmr.Id;
                                     vm.FreeTextMedicationId = freeTextMedicationId;
                                     vm.PreparationId = preparationId;
                                     // Left null when neither a preparation nor a brand name is
                                     // available, as when LoadPreparation returned null.
                                     vm.MedicationName = preparation != null ? preparation.Name : (lmr != null ? lmr.NavnFormStyrke : null);
                                     vm.RefHjemmel = refHjemmel;
                                     vm.HelfoViewer = helfoViewer;
                                     vm.InitializeForLib();
                                 },
                                 (vm) =>
                                 {
                                     // ret is captured by the closure, so the value set here is
                                     // what the method returns once PushFrame unwinds.
                                     ret = vm.ApplicationSent;
                                     frame.Continue = false;
                                 },
                                 false);

            // Blocks in a nested message loop until the close callback sets frame.Continue to
            // false.
            Dispatcher.PushFrame(frame);

            return ret;
        }

        /// <summary>
        /// True only for ApplicationInProcess or ReplyGranted; Item2 is not consulted. helfoStatus
        /// must be non-null because Item1 is read directly.
        /// </summary>
        Boolean ActiveHelfoExists(Tuple<HelfoApplicationStatus, HelfoApplication> helfoStatus)
        {
            var ret =
                helfoStatus.Item1 == HelfoApplicationStatus.ApplicationInProcess
                || helfoStatus.Item1 == HelfoApplicationStatus.ReplyGranted;
            return ret;
        }

        /// <returns>true if created, false if canceled</returns>
        public Boolean ShowS31InNibMode(PatientItem patient,
                                        String productGroupId,
                                        CodedValue refHjemmel,
                                        string productName,
                                        Boolean displayHelfoApplicationAlreadyExistsMessage)
        {
            // Blank or whitespace-only values are rejected with ArgumentNullException, not
            // ArgumentException.
            if (String.IsNullOrWhiteSpace(productGroupId))
                throw new ArgumentNullException("productGroupId");

            if (String.IsNullOrWhiteSpace(productName))
                throw new ArgumentNullException("productName");

            var ret = false;
           

            var helfoViewer = new HelfoApplicationsViewer(patient.HelfoApplication, clock);

            
            if (displayHelfoApplicationAlreadyExistsMessage)
            {
                // Unlike the LIB path, the question appears only for an in-process or granted
                // application. Other statuses go straight to the view.
                var helfoStatus = helfoViewer.GetHelfoStatusForNutrition(productGroupId, refHjemmel);
                var activeHelfo = ActiveHelfoExists(helfoStatus);
                if (activeHelfo)
                {
                    var btn = messageBoxPresenter.ShowQuestion(I18NProperties.Instance.S31HelfoApplicationAlreadyExistsTitle,
                                                               I18NProperties.Instance.S31HelfoApplicationAlreadyExistsForNibMessage,
                                                               MessageBoxButtons.Create(I18NProperties.Instance.S31Continue,
                                                                                        I18NProperties.Instance.S31Cancel)
                                                                                .DefaultButtonIndexIs(0));
                    if (btn == 1)
                    {
                        return false;
                    }
                }
            }

            var frame = new DispatcherFrame();

            var vav = this.provider.For<S31ManualRegistrationOfHelfoApplicationViewModel>();
            navigator.NavigateTo(vav,
                                 (vm) =>
                                 {
                                     // productName becomes the displayed name directly; no id
                                     // lookup is done in this mode.
                                     vm.MedicationName = productName;
                                     vm.ProductGroupId = productGroupId;
                                     vm.RefHjemmel = refHjemmel;
                                     vm.HelfoViewer = helfoViewer;
                                     vm.InitializeForNib();
                                 },
                                 (vm) =>
                                 {
                                     ret = vm.ApplicationSent;
                                     frame.Continue = false;
                                 },
                                 false);

            Dispatcher.PushFrame(frame);

            return ret;
        }

        /// <summary>
        /// Opens the view only if the application exists and none of its replies is Granted. An
        /// application with one Granted reply returns false without UI, while one with an empty
        /// Reply list opens the view.
        /// </summary>
        public Boolean ShowS31ToRegisterReply(Guid applicationId, PatientItem patient)
        {
            var ret = false;

            var helfoViewer = new HelfoApplicationsViewer(patient.HelfoApplication, clock);

            var app = helfoViewer.GetApplication(applicationId);

            // GetName runs only for a found application. It can throw ArgumentException before any
            // UI is shown.
            var name = app != null ? GetName(app) : null;

            if (app != null && !app.Reply.Any(x => x.Answer == ReimbursementDecision.Granted))
            {
                var frame = new DispatcherFrame();

                var vav = this.provider.For<S31ManualRegistrationOfHelfoApplicationViewModel>();
                navigator.NavigateTo(vav,
                                     (vm) =>
                                     {
                                         vm.InitializeForExisting(app, helfoViewer, name);
                                     },
                                     (vm) =>
                                     {
                                         ret = vm.ApplicationSent;
                                         frame.Continue = false;
                                     },
                                     false);

                Dispatcher.PushFrame(frame);
            }

            return ret;
        }

        /// <summary>
        /// Same flow as ShowS31ToRegisterReply but without the Granted-reply check, so any found
        /// application can be opened. An unknown id returns false.
        /// </summary>
        public Boolean EditApplication(Guid applicationId, PatientItem patient)
        {
            var ret = false;

            var helfoViewer = new HelfoApplicationsViewer(patient.HelfoApplication, clock);

            var app = helfoViewer.GetApplication(applicationId);

            var name = app != null ? GetName(app) : null;

            if (app != null)
            {
                var frame = new DispatcherFrame();

                var vav = this.provider.For<S31ManualRegistrationOfHelfoApplicationViewModel>();
                navigator.NavigateTo(vav,
                                     (vm) =>
                                     {
                                         vm.InitializeForExisting(app, helfoViewer, name);
                                     },
                                     (vm) =>
                                     {
                                         ret = vm.ApplicationSent;
                                         frame.Continue = false;
                                     },
                                     false);

                Dispatcher.PushFrame(frame);
            }

            return ret;
        }

        /// <summary>
        /// Checks the ApplicationInfo ids in a fixed order: brand name, free text, preparation,
        /// product group. The first one set wins. Brand name and free text always take
        /// NavnFormStyrke from a LegemiddelMerkevare. The preparation and product group branches
        /// leave the name null when their lookup returns null. With none of the ids set, it throws.
        /// </summary>
        private String GetName(HelfoApplication app)
        {
            ApplicationInfo a = app.ApplicationInfo;
            String name = null;
            if (!String.IsNullOrWhiteSpace(a.BrandNameId))
            {
                OppfLegemiddelMerkevare ol = medService.GetOppfLegemiddelMerkevareByMerkevareId(a.BrandNameId);
                name = ol.LegemiddelMerkevare.NavnFormStyrke;
            }
            else if (a.FreeTextMedicationId != null)
            {
                FreeTextMedication freetext = medService.GetFreeTextMedication(a.FreeTextMedicationId.Value);
                name = freetext.LegemiddelMerkevare.NavnFormStyrke;
            }
            else if (a.PreparationId != null)
            {
                Preparation preparation = preparationService.LoadPreparation(a.PreparationId.Value.ToString());
                if (preparation != null)
                    name = preparation.Name;
            }
            else if (!String.IsNullOrWhiteSpace(a.ProductGroupId))
            {
                // The name comes from the product group's ProductGroupNr.DN.
                HandelsvareInfo h = prodTreeService.GetHandelsvareInformationByProductGroupCode(a.ProductGroupId, null);
                if (h != null)
                    name = h.ProductGroupNr.DN;
            }
            else
            {
                throw new ArgumentException("app is not valid. Must be for brand name, freetext medication or product group");
            }
            return name;
        }
    }
}
