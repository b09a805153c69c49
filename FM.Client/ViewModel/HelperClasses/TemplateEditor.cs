/*
 * Routes template editing and creation to the dialog presenters it is given. Editing looks up the
 * template's prescription item by its id and branches on whether the item is nutrition, a
 * disposable or anything else. For anything else it also fetches the current medicine so S15 can
 * show it. New medicine and vaccine templates take two steps: a search in S11, whose result is
 * handed to S15. Nutrition and disposable templates open their editor directly, and each create
 * method returns what the last dialog reports.
 */
using System;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// Opens prescription templates in the editor that fits their kind: medicines and vaccines in
    /// S15 (after the medicine is chosen in S11 for a new template), nutrition in S19 and medical
    /// disposables in S20.
    /// </summary>
    public class TemplateEditor : ITemplateEditor
    {
        private readonly IVibService vibService;
        private readonly IMedicationFetcher medicationFetcher;
        private readonly IS11MedicationSearchPresenter s11Presenter;
        private readonly IS15MedicationPrescriptionPresenter s15Presenter;
        private readonly IS19NewFoodstuffPresenter s19Presenter;
        private readonly IS20NewMedicalDisposablePresenter s20Presenter;

        public TemplateEditor(IVibService vibService, IMedicationFetcher medicationFetcher, IS11MedicationSearchPresenter s11Presenter,
            IS15MedicationPrescriptionPresenter s15Presenter, IS19NewFoodstuffPresenter s19Presenter, IS20NewMedicalDisposablePresenter s20Presenter)
        {
            this.vibService = vibService;
            this.medicationFetcher = medicationFetcher;
            this.s11Presenter = s11Presenter;
            this.s15Presenter = s15Presenter;
            this.s19Presenter = s19Presenter;
            this.s20Presenter = s20Presenter;
        }

        public void OpenTemplateForEditing(BaseTemplateItem template)
        {
            // A missing template, or one without an item id, opens nothing and gives the caller no
            // sign of it.
            if (template?.VibItemId == null)
            {
                return;
            }

            var vibItem = vibService.GetVibItem(template.VibItemId.Value, false);
            // An id that no longer resolves to an item is likewise ignored without notice.
            if (vibItem == null)
            {
                return;
            }

            // Nutrition is tested before disposables, and every other item, including free-text
            // medications and preparations, falls through to S15.
            if (vibItem.IsNib)
            {
                s19Presenter.EditTemplate(vibItem, template.TemplateId, template.TemplateName);
            }
            else if (vibItem.IsFib)
            {
                s20Presenter.EditTemplate(vibItem, template.TemplateId, template.TemplateName);
            }
            else
            {
                // The template's medicine as it stands now: a FEST medicine, a free-text
                // medication or a preparation.
                var medication = medicationFetcher.Fetch(vibItem);
                // Each cast gives null unless the fetched object is of that type, so all three are
                // null when Fetch finds nothing, for example for an item whose object is missing.
                s15Presenter.EditTemplate(vibItem, template.TemplateId, template.TemplateName,
                    medication as ILegemiddel, medication as FreeTextMedication, medication as Preparation);
            }
        }

        public bool CreateNewLibTemplate(Guid? initialOrgId = null, Guid? institutionId = null, bool personalOnly = false)
        {
            var searchResult = s11Presenter.ShowS11InNewMedicationTemplateMode(initialOrgId, institutionId);
            // The && stops at a null search result, so cancelling S11 never opens S15 and the
            // method returns false.
            return searchResult != null && s15Presenter.CreateTemplate(searchResult, initialOrgId, personalOnly);
        }

        public bool CreateNewVaccineTemplate(Guid? initialOrgId = null, Guid? institutionId = null, bool personalOnly = false)
        {
            var searchResult = s11Presenter.ShowS11InNewVaccineTemplateMode(initialOrgId, institutionId);
            // Same two-step flow as for medicines, but S11 is opened in vaccine mode.
            return searchResult != null && s15Presenter.CreateTemplate(searchResult, initialOrgId, personalOnly);
        }

        /// <summary>
        /// A template neither tied to an organisation unit nor personal is a global one.
        /// </summary>
        public bool CreateNewNibTemplate(Guid? initialOrgId = null, Guid? institutionId = null, bool personalOnly = false)
        {
            // With initialOrgId null and personalOnly false the flag is true; giving an org unit
            // id or setting personalOnly makes it false.
            return s19Presenter.CreateTemplate(initialOrgId, initialOrgId == null && !personalOnly);
        }

        public bool CreateNewFibTemplate(Guid? initialOrgId = null, Guid? institutionId = null, bool personalOnly = false)
        {
            return s20Presenter.CreateTemplate(initialOrgId, initialOrgId == null && !personalOnly);
        }
    }
}
