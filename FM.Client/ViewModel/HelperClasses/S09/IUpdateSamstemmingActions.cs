/*
 * Recomputes the actions offered on samstemming rows from the lib and rf row collections, the
 * user, the patient and several flags, and handles single lines. BecomingMultidoseResponsible is
 * read-write state that can be changed between calls.
 */
using System.Collections.ObjectModel;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public interface IUpdateSamstemmingActions
    {
        /// <summary>
        /// isPLLPatient defaults to false here and in HandleLine, so for such patients it must be
        /// passed explicitly to both.
        /// </summary>
        void UpdateActions(
            ObservableCollection<SamstemmingRowViewer> libItems,
            ObservableCollection<SamstemmingRowViewer> rfItems,
            bool registeringAsLibResponsible,
            bool patientHasActiveAkJournal,
            User currentUser,
            PatientLimitedInfo patientLimitedInfo,
            bool hasPatientDischarge,
            bool isPllAvailable,
            bool isPLLMaintained,
            bool isPLLPatient = false);
        void HandleLine(SamstemmingRowViewer line, bool isPLLPatient = false);
        bool BecomingMultidoseResponsible { get; set; }
    }
}
