/*
 * Shows a patient's unstructured history as HTML in a tab that is visible only when the current
 * context has a patient with such history. On every context change, OnContextChanged either loads
 * the HTML from the patient service by patient id and shows the tab, or clears the HTML and
 * collapses the tab.
 */
using System.Windows;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.Model;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client;

namespace VALMEBEX.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS52)]
    public class S52UnstructuredPatientHistoryViewModel : ContextAwareViewModelBase<S52UnstructuredPatientHistoryViewModel>
    {
        private string html;
        private Visibility tabvisibility;
        private Visibility webbrowservisibility;
        private readonly IPatientService patientService;

        public string Html
        {
            get { return html; }
            set
            {
                html = value;
                RaisePropertyChanged("Html");
            }
        }

        public Visibility TabVisibility
        {
            get { return tabvisibility; }
            set
            {
                tabvisibility = value;
                RaisePropertyChanged("TabVisibility");
            }
        }

        public Visibility WebBrowserVisibility
        {
            get { return webbrowservisibility; }
            set
            {
                webbrowservisibility = value;
                RaisePropertyChanged("WebBrowserVisibility");
            }
        }

        public string Title => I18N.S52Title;

        public S52UnstructuredPatientHistoryViewModel(IPatientService patientService)
        {
            // Starts collapsed, so the tab stays hidden until a context with qualifying history
            // arrives.
            TabVisibility = Visibility.Collapsed;
            this.patientService = patientService;
        }

        protected override void OnContextChanged(IContext oldValue, IContext newValue)
        {
            // The checks run left to right, so a null context or null patient goes to the else
            // branch instead of throwing.
            if (Context != null && Context.Patient != null && Context.Patient.HasUnstructuredHistory)
            {
                TabVisibility = Visibility.Visible;

                // Nothing is cached, so this asks the service again on each qualifying context
                // change.
                Html = patientService.GetUnstructuredHistory(Context.Patient.Id);
            }
            else
            {
                TabVisibility = Visibility.Collapsed;
                // Clearing the HTML keeps the previous patient's history from showing after a
                // switch.
                Html = string.Empty;
            }
        }
    }
}
