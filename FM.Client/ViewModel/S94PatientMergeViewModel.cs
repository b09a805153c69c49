/*
 * A popup screen for merging patients from a file on disk. The user supplies a file name, and both
 * a validation rule and a property callback check that the file exists, so the merge is only
 * offered for an existing file. StartMerge reads the whole file as text and passes it to the
 * patient merge service. The service's returned text, or the exception text when reading fails, is
 * shown through MergeResults.
 */
using System;
using System.IO;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS94)]
    public class S94PatientMergeViewModel : ContextAwareViewModelBase<S94PatientMergeViewModel>, IPopupViewModel
    {
        private bool canstartmerge;
        private string patientmergefilename;
        private string mergeresults;

        private readonly IViewNavigator navigator;
        private readonly IMessageBoxPresenter messageBox;
        private readonly IWcfPatientMergeService patientMergeService;

        public bool CanStartMerge
        {
            get { return canstartmerge; }
            set
            {
                canstartmerge = value;
                RaisePropertyChanged("CanStartMerge");
            }
        }

        public string PatientMergeFileName
        {
            get { return patientmergefilename; }
            set
            {
                patientmergefilename = value;
                RaisePropertyChanged("PatientMergeFileName");
            }
        }

        public string MergeResults
        {
            get { return mergeresults; }
            set
            {
                mergeresults = value;
                RaisePropertyChanged("MergeResults");
            }
        }

        public S94PatientMergeViewModel(IViewNavigator navigator, IMessageBoxPresenter messageBox, IWcfPatientMergeService patientMergeService)
        {
            this.navigator = navigator;
            this.messageBox = messageBox;
            this.patientMergeService = patientMergeService;

            // The rule reads the PatientMergeFileName property rather than the lambda argument;
            // both hold the value being validated, so the result is the same.
            this.RuleFor(x => x.PatientMergeFileName)
                .Must(x => IsValidFileName(PatientMergeFileName))
                .WithMessage(I18N.S94NotValidFileNameOrFileNotFound, false);

            // ExecuteNow runs the callback once during construction, so CanStartMerge starts out
            // correct. A null or empty name gives false, because File.Exists returns false for
            // those.
            this.CallbackFor(x => x.PatientMergeFileName).Is(() => CanStartMerge = IsValidFileName(PatientMergeFileName)).ExecuteNow();
        }

        private static bool IsValidFileName(string fileName)
        {
            return File.Exists(fileName);
        }

        public string Title
        {
            get { return I18N.S94Title; }
        }

        public void Close()
        {
            navigator.Close(this);
        }

        /// <summary>
        /// The file is checked again here by actually reading it, because it can be removed or
        /// locked after the existence check enabled the merge.
        /// </summary>
        public void StartMerge()
        {
            string xmlImportFileContent;
            try
            {
                xmlImportFileContent = File.ReadAllText(PatientMergeFileName);
            }
            catch (Exception ex)
            {
                // On a read failure the user sees a notification, the full exception text goes
                // into MergeResults, and the service is never called.
                messageBox.ShowNotification(I18N.S94ErrorLoadingFileCaption, I18N.S94ErrorLoadingFile(PatientMergeFileName), true);
                MergeResults = ex.ToString();
                return;
            }

            // The service's return value replaces any earlier results. The file content is sent as
            // one string together with the flag true.
            MergeResults = patientMergeService.MergePatientsFromFile(xmlImportFileContent, true);
        }
    }
}
