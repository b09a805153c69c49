/*
 * Lists patients found through a patient search presenter, starting with the patient given to the
 * constructor, if any, and then IsEnabled is false. FetchPatients passes the selected ids and the
 * MultipleSelection setting to the search, adds each returned patient through AddItem, which skips
 * ids already listed, and keeps CanPopulate off until the search ends.
 */
using System;
using System.Linq;
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S41
{
    public class PatientFilter : ItemsFilterBase<PatientFilterInfo, string>
    {
        private readonly Client.View.Presenters.IS38PatientSearchPresenter patientSearchPresenter;

        /// <summary>
        /// The default display limit of 1 shows the name for one selected patient and a count for
        /// two or more.
        /// </summary>
        public PatientFilter(Client.View.Presenters.IS38PatientSearchPresenter patientSearchPresenter, bool isVisible, bool multipleSelection, bool isRequired, PatientItem patient)
            : base(I18N.S41PatientFilterHeading, isVisible, multipleSelection, isRequired)
        {
            this.patientSearchPresenter = patientSearchPresenter;
            Name = "PatientFilter";

            CommandHeader = I18N.S41PatientFilterAdd;
            FetchCommand = new ActionCommand(FetchPatients);
            CanPopulate = true;
            IsEnabled = true;

            if (patient != null)
            {
                AddItem(new SelectableIdFilterItem(patient.Id.ToString(), patient.FullName,
                            null, false, SelectItem));
                IsEnabled = false;
            }
        }

        /// <summary>
        /// This is a plain property with no change notification. The constructor sets it.
        /// </summary>
        public bool IsEnabled { get; set; }

        private void FetchPatients()
        {
            CanPopulate = false;
            try
            {
                // Ids are kept as strings and parsed back with Guid.Parse, which throws
                // FormatException for a string that is not a Guid.
                var patients = patientSearchPresenter.ShowPatientSearch(Items.Where(s => s.IsSelected).Select(s => Guid.Parse(s.Id)).ToList(), MultipleSelection);
                // A null or empty result leaves the items unchanged.
                if (patients != null && patients.Count > 0)
                {
                    foreach (var patient in patients)
                    {
                        AddItem(new SelectableIdFilterItem(patient.Id.ToString(), patient.Name,
                            null, false, SelectItem));
                    }
                }
            }
            finally
            {
                CanPopulate = true;
            }
        }
    }
}
