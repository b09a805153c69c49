/*
 * Opens the S16 reimbursement application screen in one of three ways: for prescribed medicines or
 * preparations (LIB mode), for nutrition products (NIB mode), or for applications that already
 * exist. The LIB and NIB paths first require a county on the patient's address. They then look up
 * the patient's existing applications through HelfoApplicationsViewer and ask whether to go on
 * when a matching one is found. Each path then navigates to S16HelfoApplicationViewModel, fills it
 * in a setup callback, and runs a nested dispatcher frame until the close callback records
 * ApplicationSent and ends the frame. Callers therefore block until the screen closes and get back
 * whether an application was sent.
 */
using VALMEBEX.Client.Framework;
namespace FM.Client.View.Presenters
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows.Threading;
    using FM.Client.Framework;
    using FM.Client.Model;
    using FM.Client.ViewModel;
    using FM.Client.ViewModel.HelperClasses.S15;
    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.DataModel.Stds;
    using FM.Common.DataModel.Viewer;
    using FM.Common.Framework;
    using FM.Common.Framework.I18N;
    using StructureMap.Attributes;
    using I18NProperties = FM.Client.ViewModel.I18NProperties;

    /// <summary>
    /// Registered with StructureMap under its plugin key, so callers resolve this presenter by
    /// that key.
    /// </summary>
    [Pluggable("S16HelfoApplicationPresenter")]
    public class S16HelfoApplicationPresenter : ViewModelPresenterBase, IS16HelfoApplicationPresenter
    {
        private readonly IMessageBoxPresenter messageBoxPresenter;
        private readonly IClock clock;
        private readonly IApplicationService appService;
        private readonly IProductTreeService productTreeService;
        private readonly IPreparationService preparationService;
        private readonly ILegemiddelToMerkevareMapper merkevareMapper;
        private readonly IHelfoApplicationStatusProvider helfoApplicationStatusProvider;

        /// <summary>
        /// Stores the injected services; the navigator and view-model provider go to the base
        /// class, which exposes them as this.navigator and this.provider for the navigation calls
        /// below.
        /// </summary>
        public S16HelfoApplicationPresenter(
            IViewNavigator navigator, 
            IViewAndModelProvider provider,
            IMessageBoxPresenter messageBoxPresenter,
            IClock clock,
            IApplicationService appService,
            ILegemiddelToMerkevareMapper merkevareMapper,
            IHelfoApplicationStatusProvider helfoApplicationStatusProvider,
            IProductTreeService productTreeService,
            IPreparationService preparationService)
            : base(navigator, provider)
        {
            this.clock = clock;
            this.helfoApplicationStatusProvider = helfoApplicationStatusProvider;
            this.productTreeService = productTreeService;
            this.preparationService = preparationService;
            this.merkevareMapper = merkevareMapper;
            this.appService = appService;
            this.messageBoxPresenter = messageBoxPresenter;
        }

        /// <summary>
        /// Each tuple holds a medicine (Item1), a free-text reference id (Item2) and a preparation
        /// id (Item3); a preparation id takes precedence over the medicine. The method returns
        /// false without opening the screen when the county is missing, when a medicine cannot be
        /// mapped to a brand, or when the user answers 1 to an existing-application question. An
        /// empty list throws ArgumentNullException, not ArgumentException.
        /// </summary>
        public bool ShowS16InLibMode(PatientItem patient, List<Tuple<ILegemiddel, Guid?, Guid?>> medicines, CodedValue refusjonshjemmel, IList<LibItemInfo> currentMedications)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }

            if (medicines == null || !medicines.Any())
            {
                throw new ArgumentNullException("medicines");
            }

            if (refusjonshjemmel == null)
            {
                throw new ArgumentNullException("refusjonshjemmel");
            }

            // Only the §3 and Yrkesskade reimbursement bases are accepted here; any other basis
            // throws before any dialog is shown.
            if (refusjonshjemmel != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 &&
                refusjonshjemmel != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
            {
                throw new ArgumentException(string.Format("refusjonshjemmel for lib items must be 3 or Yrkesskade but is [{0}]", refusjonshjemmel));
            }

            var i18N = I18NProperties.Instance;

            // A missing County object or a blank County.V counts as no county; the user gets a
            // notification and nothing is navigated.
            if (patient.Patient.Address.County == null || string.IsNullOrWhiteSpace(patient.Patient.Address.County.V))
            {
                this.messageBoxPresenter.ShowNotification(i18N.S16CountyMissingTitle, i18N.S16CountyMissingMessage, true);
                return false;
            }

            // Collected in input order and later passed to the view model; a tuple with neither a
            // preparation id nor a medicine adds nothing here.
            List<IS15PrescribableItem> s15Legemiddels = new List<IS15PrescribableItem>();
            foreach (var medicine in medicines)
            {
                var legemiddel = medicine.Item1;
                var referenceID = medicine.Item2;
                var preparationId = medicine.Item3;

                if (preparationId != null)
                {
                    if (refusjonshjemmel != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 &&
                        refusjonshjemmel != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
                    {
                        throw new ArgumentException("refusjonshjemmel parameter must be of type §3 or yrkesskade but was: " + refusjonshjemmel.DN);
                    }

                    // Built from the patient's stored applications and the clock, then asked for
                    // applications valid for this preparation under the chosen basis.
                    var viewer = new HelfoApplicationsViewer(patient.HelfoApplication, this.clock);
                    var validHelfo = viewer.GetValidHelfoApplicationsForPreparation(preparationId.Value, refusjonshjemmel);
                    // The preparation is loaded before the check because its name is needed for
                    // the question text and for the S15Preparation added below.
                    var preparation = this.preparationService.LoadPreparation(preparationId.ToString());
                    if (validHelfo != null && validHelfo.Any())
                    {
                        string dialogHeader = i18N.S16HelfoApplicationAlreadyExistsForLibMessage(preparation.Name);
                        // A result of 1 ends the whole method with false, discarding items already
                        // gathered; any other result continues with this item.
                        if (this.messageBoxPresenter.ShowQuestion(i18N.S16HelfoApplicationAlreadyExistsTitle, dialogHeader, MessageBoxButtons.Create(i18N.S16Ok, i18N.S16Cancel)) == 1)
                        {
                            return false;
                        }
                    }

                    s15Legemiddels.Add(new S15Preparation(preparation));
                }
                else if (legemiddel != null)
                {
                    // A medicine that does not map to a brand ends the method with false, and no
                    // message is shown from this method.
                    LegemiddelMerkevare merkevare = this.merkevareMapper.Map(legemiddel, true);
                    if (merkevare == null)
                    {
                        return false;
                    }
                    var isVaccine = legemiddel.IsVaccine;

                    if (refusjonshjemmel != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasis3 &&
                        refusjonshjemmel != CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisYrkesskade)
                    {
                        throw new ArgumentException("refusjonshjemmel parameter must be of type §3 but was: " + refusjonshjemmel.DN);
                    }

                    var merkeVareId = merkevare.Id;

                    var viewer = new HelfoApplicationsViewer(patient.HelfoApplication, this.clock);

                    // A free-text reference id switches the lookup to free-text applications;
                    // otherwise the brand id alone is matched.
                    var validHelfo = referenceID != null ?
                        viewer.GetValidHelfoApplicationsForFreeText(referenceID.Value, refusjonshjemmel) :
                        viewer.GetValidHelfoApplicationsForBrandnames(new[] { merkeVareId }, refusjonshjemmel);

                    if (validHelfo != null && validHelfo.Any())
                    {
                        string dialogHeader;

                        // Vaccines get their own wording; both texts name the brand by its name,
                        // form and strength.
                        dialogHeader = isVaccine ? i18N.S16HelfoApplicationAlreadyExistsForVaccineMessage(merkevare.NavnFormStyrke)
                            : i18N.S16HelfoApplicationAlreadyExistsForLibMessage(merkevare.NavnFormStyrke);
                        if (this.messageBoxPresenter.ShowQuestion(i18N.S16HelfoApplicationAlreadyExistsTitle, dialogHeader, MessageBoxButtons.Create(i18N.S16Ok, i18N.S16Cancel)) == 1)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Only when nothing matches directly are applications for related
                        // medications checked, so the user sees at most one of the two questions
                        // per item.
                        var relatedHelfoWithValidStatus = this.helfoApplicationStatusProvider.GetRelatedMedicationsWithValidApplication(merkevare, referenceID, refusjonshjemmel, patient.HelfoApplication);
                        if (relatedHelfoWithValidStatus != null && relatedHelfoWithValidStatus.Any())
                        {
                            // Joins the names pairwise with ", ", e.g. A, B, C gives "A, B" then
                            // "A, B, C"; the Any() check above keeps Aggregate from running on an
                            // empty sequence, where it would throw.
                            var medicationList = relatedHelfoWithValidStatus.Select(app => app.NavnFormStyrke).Aggregate((list, name) => string.Join(", ", list, name));
                            var dialogQuestion = isVaccine ? i18N.S16HelfoApplicationAlreadyExistsForRelatedVaccineMessage(medicationList)
                                : i18N.S16HelfoApplicationAlreadyExistsForRelatedMedicineMessage(medicationList);
                            if (this.messageBoxPresenter.ShowQuestion(i18N.S16HelfoApplicationAlreadyExistsTitle, dialogQuestion, MessageBoxButtons.Create(i18N.S16Ok, i18N.S16Cancel)) == 1)
                            {
                                return false;
                            }
                        }
                    }

                    // The second argument is passed as null; the free-text reference id travels
                    // with the item.
                    s15Legemiddels.Add(new S15Legemiddel(merkevare, null, referenceID));
                }
            }

            // ret is captured by the close callback and read only after the nested frame ends.
            var ret = false;
            var frame = new DispatcherFrame();
            var vmProvider = this.provider.For<S16HelfoApplicationViewModel>();

            this.navigator.NavigateTo(
                vmProvider,
                vm =>
                {
                    // The view model receives the gathered items along with the chosen basis and
                    // the caller's current medications.
                    vm.SetMedications(s15Legemiddels);
                    vm.RefusjonsHjemmel = refusjonshjemmel;
                    vm.CurrentMedications = currentMedications;
                    // The original id lists are taken from the full input, so a preparation tuple
                    // that also carries a medicine appears both here and in the preparation list.
                    vm.OriginalMedicineIds = medicines.Where(x => x.Item1 != null).Select(x => x.Item1.Id).ToList();
                    vm.OriginalFreetextIds = medicines.Where(x => x.Item2.HasValue).Select(x => x.Item2.Value).ToList();
                    vm.OriginalPreparationIds = medicines.Where(x => x.Item3.HasValue).Select(x => x.Item3.Value).ToList();
                },
                vm => { ret = vm.ApplicationSent; frame.Continue = false; },
                false);

            // Runs a nested message loop on the calling thread's dispatcher; it returns once the
            // close callback sets Continue to false, after which ret holds ApplicationSent.
            Dispatcher.PushFrame(frame);

            return ret;
        }

        /// <summary>
        /// Derives the product group, product name and reimbursement basis from the prescription's
        /// trade-goods part, then hands over to the four-argument overload. A prescription without
        /// that part throws a plain Exception.
        /// </summary>
        public bool ShowS16InNibMode(PatientItem patient, VibItem vibItem)
        {
            var handelsvare = vibItem.Prescription.ReseptDokHandelsvare;

            if (handelsvare == null)
            {
                throw new Exception("vibItem.Prescription.ReseptDokHandelsvare == null");
            }

            var i18N = I18NProperties.Instance;

            if (patient.Patient.Address.County == null || string.IsNullOrWhiteSpace(patient.Patient.Address.County.V))
            {
                this.messageBoxPresenter.ShowNotification(i18N.S16CountyMissingTitle, i18N.S16CountyMissingMessage, true);
                return false;
            }

            var productGroupCode = handelsvare.ProdGruppe;
            var refHjemmel = handelsvare.RefHjemmel;
            // Name comes from the nutrition product, else from the product group's display name,
            // else is empty; an empty name makes the overload throw ArgumentNullException for
            // productName.
            var productName = handelsvare.Naringsmiddel != null ? handelsvare.Naringsmiddel.Navn :
                !CodedValue.IsNullOrEmpty(productGroupCode) ? productGroupCode.DN : string.Empty;

            // Missing data is filled in only for imported prescriptions; for other types a null
            // group or basis goes on to the overload, which throws.
            var missingDataForImport = productGroupCode == null || refHjemmel == null;

            if (vibItem.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription && missingDataForImport)
            {
                // When no product information is found, the user is told the imported prescription
                // lacks data and false is returned.
                var nutritionInfo = TryGetNutritionInfo(handelsvare.Naringsmiddel, productGroupCode);

                if (nutritionInfo != null)
                {
                    // The looked-up group number and basis replace both values, including one that
                    // was already present.
                    productGroupCode = (FM.Common.DataModel.Stds.CV)nutritionInfo.ProductGroupNr;
                    refHjemmel = (FM.Common.DataModel.Stds.CV)nutritionInfo.Refusionshjemmel;
                }
                else
                {
                    this.messageBoxPresenter.ShowNotification(
                        i18N.S16MissingDataForImportedPrescriptionErrorTitle,
                        i18N.S16MissingDataForImportedPrescriptionErrorMessage,
                        true);
                    return false;
                }
            }

            return ShowS16InNibMode(patient, productGroupCode, productName, refHjemmel);
        }

        /// <summary>
        /// Picks the lookup from what is present: with no usable product group but a nutrition
        /// product, the lookup uses the product number. With a usable group, the lookup uses the
        /// group code plus the product number when there is one. With neither, it returns null.
        /// </summary>
        private HandelsvareInfo TryGetNutritionInfo(Naringsmiddel nutrition, CodedValue productGroup)
        {
            HandelsvareInfo nutritionInfo = null;

            if (CodedValue.IsNullOrEmpty(productGroup) && nutrition != null)
            {
                var productId = nutrition.Nr;

                nutritionInfo = this.productTreeService.GetHandelsvareInfoForProduct(productId);
            }
            else if (!CodedValue.IsNullOrEmpty(productGroup))
            {
                var productNo = nutrition != null ? nutrition.Nr : null;
                nutritionInfo = this.productTreeService.GetHandelsvareInformationByProductGroupCode(productGroup.V, productNo);
            }

            return nutritionInfo;
        }

        /// <summary>
        /// Checks the arguments and county, then finds the patient's status for this product group
        /// under the basis. An active application prompts Continue/Cancel, and a draft is reopened
        /// in the screen rather than starting a blank one.
        /// </summary>
        public bool ShowS16InNibMode(PatientItem patient, CodedValue productGroup, string productName, CodedValue refHjemmel)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }
            
            if (productGroup == null)
            {
                throw new ArgumentNullException("productGroup");
            }

            if (string.IsNullOrWhiteSpace(productName))
            {
                throw new ArgumentNullException("productName");
            }

            if (refHjemmel == null)
            {
                throw new ArgumentNullException("refHjemmel");
            }

            var i18N = I18NProperties.Instance;

            if (patient.Patient.Address.County == null || string.IsNullOrWhiteSpace(patient.Patient.Address.County.V))
            {
                this.messageBoxPresenter.ShowNotification(i18N.S16CountyMissingTitle, i18N.S16CountyMissingMessage, true);
                return false;
            }

            bool ret = false;
            var viewer = new HelfoApplicationsViewer(patient.HelfoApplication, this.clock);
            // Returns the status together with the matching application; the application is read
            // below only for the Draft status.
            var helfoStatus = viewer.GetHelfoStatusForNutrition(productGroup.V, refHjemmel);
            var activeHelfoExists = this.ActiveHelfoExists(helfoStatus);

            // Only InCountyReview and InProgress trigger the question; a draft or any other status
            // goes straight to the screen.
            if (activeHelfoExists)
            {
                // Here the buttons are Continue and Cancel; a result of 1 returns false without
                // opening the screen.
                if (this.messageBoxPresenter.ShowQuestion(
                    I18NProperties.Instance.S16HelfoApplicationAlreadyExistsTitle,
                    I18NProperties.Instance.S16HelfoApplicationAlreadyExistsForNibMessage,
                    MessageBoxButtons.Create(I18NProperties.Instance.S16Continue, I18NProperties.Instance.S16Cancel)) == 1)
                {
                    return false;
                }
            }

            var frame = new DispatcherFrame();
            var vmProvider = this.provider.For<S16HelfoApplicationViewModel>();

            this.navigator.NavigateTo(
                vmProvider,
                vm =>
                {
                    // NIB setup runs first so that a draft's stored content can then be loaded
                    // over the new application's fields.
                    vm.InitializeForNibApplication(productGroup, productName, refHjemmel);

                    if (helfoStatus.Item1 == HelfoApplicationStatus.Draft)
                    {
                        // The saved message is fetched by the draft's id, and that id is passed on
                        // as DraftHelfoAppId so the view model works on the existing draft.
                        var applicationMsg = this.appService.GetHelfoApplicationMessage(helfoStatus.Item2.ApplicationInfo.Id);
                        vm.DraftHelfoAppId = helfoStatus.Item2.ApplicationInfo.Id;
                        vm.InitializeForExistingApplication(helfoStatus.Item2.ApplicationInfo, applicationMsg);
                    }
                },
                vm => { ret = vm.ApplicationSent; frame.Continue = false; },
                false);

            Dispatcher.PushFrame(frame);

            return ret;
        }

        /// <summary>
        /// Opens the screen for the given applications, loading the stored message of the first one
        /// only; an empty list returns false without navigating. When isDraftHelfoApp is true, the
        /// first item's id becomes DraftHelfoAppId; otherwise Guid.Empty is used.
        /// </summary>
        public bool ShowS16ForExistingApplication(List<HelfoApplication> items, IList<LibItemInfo> currentMedications, bool isDraftHelfoApp)
        {
            var helfoAppItem = items.FirstOrDefault();
            var frame = new DispatcherFrame();
            bool ret = false;

            if (helfoAppItem != null)
            {
                var applicationMsg = this.appService.GetHelfoApplicationMessage(helfoAppItem.ApplicationInfo.Id);
                var vmProvider = this.provider.For<S16HelfoApplicationViewModel>();

                this.navigator.NavigateTo(
                    vmProvider,
                    vm =>
                    {
                        vm.DraftHelfoAppId = isDraftHelfoApp && items.Any() ? helfoAppItem.ApplicationInfo.Id : Guid.Empty;
                        // The whole list is handed over, though the message passed with it belongs
                        // to the first application.
                        vm.InitializeForExistingApplication(items, applicationMsg);
                        vm.CurrentMedications = currentMedications;
                    },
                    vm => { ret = vm.ApplicationSent; frame.Continue = false; },
                    false);

                // Blocks as in the other modes until the screen closes and its ApplicationSent
                // value is stored in ret.
                Dispatcher.PushFrame(frame);
            }

            return ret;
        }

        /// <summary>
        /// Treats an application as active only while it is in county review or in progress.
        /// </summary>
        private bool ActiveHelfoExists(Tuple<HelfoApplicationStatus, HelfoApplication> helfoStatus)
        {
            return helfoStatus.Item1 == HelfoApplicationStatus.InCountyReview || helfoStatus.Item1 == HelfoApplicationStatus.InProgress;
        }
    }
}
