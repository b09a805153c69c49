/*
 * Lets the user pick an institution from the full list the institution service returns. Init puts
 * an empty Institution at the top of the list and binds the list. It also ties a validation rule
 * and CanSelect to SelectedInstitution having a non-empty Name. Cancel sets the public Canceled
 * flag and then closes; Select just closes, leaving the choice in SelectedInstitution.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using System.Collections.Generic;
using FM.Common.DataModel;
using System.Linq;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS108)]
    public class S108SelectInstitutionViewModel : ContextAwareViewModelBase<S108SelectInstitutionViewModel>, IPopupViewModel
    {
        /// <summary>
        /// Stays false unless Cancel runs; Cancel sets it before the popup closes.
        /// </summary>
        public bool Canceled;

        private readonly IViewNavigator navigator;
        private readonly IWcfInstitutionService wcfInstitutionService;

        public string Title { get { return I18N.S108Title; } }
        
        public S108SelectInstitutionViewModel(IViewNavigator navigator, IWcfInstitutionService wcfInstitutionService)
        {
            this.navigator = navigator;
            this.wcfInstitutionService = wcfInstitutionService;
        }

        public void Init()
        {
            var allInstitutions = wcfInstitutionService.GetAllInstitutions();
            // The blank entry at index 0 has no Name, so selecting it fails the rule and keeps
            // CanSelect false.
            allInstitutions.Insert(0, new Institution());
            // ToList builds a new list, so Institutions is a separate list that includes the blank
            // entry.
            Institutions = allInstitutions.ToList();
            RuleFor(x => x.SelectedInstitution).Must(x => !string.IsNullOrEmpty(x?.Name)).WithMessage(I18N.S108MustSelectInstitution, false);

            // A null selection and a blank Name both give false through the ?. operator, the same
            // test the rule above applies.
            CallbackFor(x => x.SelectedInstitution).Is(() => { CanSelect = ! string.IsNullOrEmpty(SelectedInstitution?.Name); });
        }

        public void Cancel()
        {
            Canceled = true;
            navigator.Close(this);
        }

        public void Select()
        {
            navigator.Close(this);
        }

        #region Properties

        private List<Institution> institutions;
        public List<Institution> Institutions
        {
            get { return institutions; }
            set { institutions = value; RaisePropertyChanged(() => Institutions); }
        }

        private Institution selectedinstitution;
        public Institution SelectedInstitution
        {
            get { return selectedinstitution; }
            set { selectedinstitution = value; RaisePropertyChanged(() => SelectedInstitution); }
        }

        private bool canselect;
        public bool CanSelect
        {
            get { return canselect; }
            set { canselect = value; RaisePropertyChanged(() => CanSelect); }
        }

        #endregion
    }
}
