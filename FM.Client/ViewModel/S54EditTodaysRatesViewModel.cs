/*
 * Loads the rates registered for the context's patient on today's date whenever the context
 * changes, lets the user drop the selected rate, and then saves or discards the list. Remove
 * deletes through the rate service at once. Save sends the whole remaining list for the patient
 * and closes. Cancel only closes the view, so a removal already made still stands.
 */
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Today's rates (S54): the rates registered for the patient today, which the user can
    /// change, remove and save.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS54)]
    public class S54EditTodaysRatesViewModel : ContextAwareViewModelBase<S54EditTodaysRatesViewModel>
    {
        private readonly IRateService rateService;
        private readonly IClock clock;
        private readonly IViewNavigator navigator;
        private ObservableCollection<RateInfo> rates = new ObservableCollection<RateInfo>();
        private RateInfo selectedRate;

        public S54EditTodaysRatesViewModel(IRateService rateService, IClock clock, IViewNavigator navigator)
        {
            this.rateService = rateService;
            this.clock = clock;
            this.navigator = navigator;
        }

        public ObservableCollection<RateInfo> Rates
        {
            get { return rates; }
            set { rates = value; RaisePropertyChanged(x => x.Rates); }
        }

        public RateInfo SelectedRate
        {
            get { return selectedRate; }
            set { selectedRate = value; RaisePropertyChanged(x => x.SelectedRate); }
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            base.OnContextChanged(oldValue, newValue);
            // A null context, or one without a patient, gives an empty list without calling the
            // service. A null answer from the service also becomes an empty list, so a context
            // change always leaves Rates non-null.
            Rates = newValue?.Patient == null
                ? new ObservableCollection<RateInfo>()
                : new ObservableCollection<RateInfo>(rateService.GetRatesForPatientAndDay(newValue.Patient.Id, clock.Today) ?? Enumerable.Empty<RateInfo>());
        }

        public void Remove()
        {
            if (SelectedRate != null)
            {
                // The service removal comes before the local list changes. SelectedRate is cleared
                // afterwards because the removed item is no longer in Rates.
                rateService.Remove(SelectedRate.Id);
                Rates.Remove(SelectedRate);
                SelectedRate = null;
            }
        }

        public void Save()
        {
            // Context.Patient is read without a null check, so Save needs a context with a
            // patient. The whole current list is sent, not only the rows that changed.
            rateService.RegisterRate(Context.Patient.Id, Rates.ToList());
            navigator.Close(this);
        }

        public void Cancel()
        {
            navigator.Close(this);
        }
    }
}
