using System.Collections.Generic;
using System.Linq;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// The prescriptions deleted from patients' VIB (S79): patients are searched by name or number
    /// (the view's SearchBox), and the chosen patient's deleted prescriptions are listed
    /// (IVibService.LoadDeletedPrescriptions).
    /// </summary>
    [HelpContext(HelpContexts.ScreenS79)]
    public class S79ViewDeletedPrescriptionsViewModel : ViewModelBase<S79ViewDeletedPrescriptionsViewModel>, IPopupViewModel
    {
        /// <summary>
        /// As many hits as the patient search of the reports (S38) lists.
        /// </summary>
        private const int MaxHits = 200;

        private readonly IViewNavigator navigator;
        private readonly IPatientService patientService;
        private readonly IVibService vibService;

        private string searchText;
        private IList<IPatientFilterInfoRecord> patientList = new List<IPatientFilterInfoRecord>();
        private IPatientFilterInfoRecord selectedPatient;
        private IList<VibItemInfoBase> prescriptionList = new List<VibItemInfoBase>();

        public S79ViewDeletedPrescriptionsViewModel(IViewNavigator navigator, IPatientService patientService, IVibService vibService)
        {
            this.navigator = navigator;
            this.patientService = patientService;
            this.vibService = vibService;
        }

        /// <summary>
        /// No S79 text stands; titled by the deleted prescription's status text.
        /// </summary>
        public string Title
        {
            get { return I18N.S01To05PrescriptionIsDeleted; }
        }

        public string SearchText
        {
            get { return searchText; }
            set { searchText = value; RaisePropertyChanged(x => x.SearchText); }
        }

        public IList<IPatientFilterInfoRecord> PatientList
        {
            get { return patientList; }
            set { patientList = value; RaisePropertyChanged(x => x.PatientList); }
        }

        /// <summary>
        /// Choosing a patient lists that patient's deleted prescriptions; none chosen lists none.
        /// </summary>
        public IPatientFilterInfoRecord SelectedPatient
        {
            get { return selectedPatient; }
            set
            {
                selectedPatient = value;
                RaisePropertyChanged(x => x.SelectedPatient);
                PrescriptionList = value == null
                    ? new List<VibItemInfoBase>()
                    : (vibService.LoadDeletedPrescriptions(value.Id) ?? new List<VibItemInfoBase>());
            }
        }

        public IList<VibItemInfoBase> PrescriptionList
        {
            get { return prescriptionList; }
            set { prescriptionList = value; RaisePropertyChanged(x => x.PrescriptionList); }
        }

        public void Search()
        {
            var records = patientService.GetPatientFilterInfoRecords((SearchText ?? string.Empty).Trim(), MaxHits);
            PatientList = (records ?? new List<IPatientFilterInfoRecord>()).OrderBy(x => x.Name).ToList();
            SelectedPatient = PatientList.Count == 1 ? PatientList[0] : null;
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
