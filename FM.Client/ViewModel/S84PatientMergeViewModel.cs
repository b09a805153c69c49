/*
 * Runs a screen that sends a file of patient merge data to IWcfPatientMergeService and shows the
 * text it returns. The merge button is enabled only while PatientMergeFileName names an existing
 * file. StartMerge reads the whole file and passes its contents, not the path, to the service.
 */
using System;
using System.IO;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Common.ClientServerApi;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// This dialog is for merging patients in a xml file.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS84)]
    public class S84PatientMergeViewModel : ContextAwareViewModelBase<S84PatientMergeViewModel>, IPopupViewModel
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
                RaisePropertyChanged(x => x.CanStartMerge);
            }
        }
        
        public string PatientMergeFileName
        {
            get { return patientmergefilename; }
            set
            {
                patientmergefilename = value;
                RaisePropertyChanged(x => x.PatientMergeFileName);
            }
        }
        
        public string MergeResults
        {
            get { return mergeresults; }
            set
            {
                mergeresults = value;
                RaisePropertyChanged(x => x.MergeResults);
            }
        }

        public S84PatientMergeViewModel(IViewNavigator navigator, IMessageBoxPresenter messageBox, 
                                        IWcfPatientMergeService patientMergeService)
        {
            this.navigator = navigator;
            this.messageBox = messageBox;
            this.patientMergeService = patientMergeService;

            // The validation message and CanStartMerge both use File.Exists, which gives false for
            // null, empty or inaccessible paths. ExecuteNow runs the callback once here, so the
            // button starts disabled while no name is set.
            RuleFor(x => x.PatientMergeFileName).Must(x => IsValidFileName(PatientMergeFileName))
                                              .WithMessage(I18N.S84NotValidFileNameOrFileNotFound);

            CallbackFor(x => x.PatientMergeFileName).Is(() => CanStartMerge = IsValidFileName(PatientMergeFileName))
                                                    .ExecuteNow();
        }

        private static bool IsValidFileName(string fileName)
        {
            return File.Exists(fileName);
        }

        public string Title
        {
            get { return I18N.S84Title; }
        }

        public void Close()
        {
            navigator.Close(this);
        }

        /// <summary>
        /// The file existed when the name was set but can still fail to read. Any exception shows a
        /// notification, puts the exception text in MergeResults and skips the service call.
        /// </summary>
        public void StartMerge()
        {
            string xmlPatients;
            try
            {
                xmlPatients = File.ReadAllText(PatientMergeFileName);
            }
            catch (Exception ex)
            {
                messageBox.ShowNotification(I18N.S84ErrorLoadingFileCaption, I18N.S84ErrorLoadingFile(PatientMergeFileName));
                MergeResults = ex.ToString();
                return;
            }

            MergeResults = patientMergeService.MergePatientsFromFile(xmlPatients);
        }
    }
}
