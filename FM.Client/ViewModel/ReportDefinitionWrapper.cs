/*
 * Wraps a predefined report for a checkable list. ReportName is null while no report is set.
 */
using FM.Client.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using VALMEBEX.Client.Framework;
using VALMEBEX.Common.ClientServerApi.DynamicReports;

namespace FM.Client.ViewModel
{
    public class ReportDefinitionWrapper : NotifyPropertyChangedBase<ReportDefinitionWrapper>
    {
        public PredefinedReport PredefinedReport { get; set; }
                
        private bool isChecked;

        public string ReportName => PredefinedReport?.ReportName;
        
        /// <summary>
        /// The setter raises a change notification on every assignment, even when the value is the
        /// same. PredefinedReport raises none, so ReportName bindings are not refreshed when the
        /// report is replaced.
        /// </summary>
        public bool IsChecked
        {
            get => isChecked;
            set
            {
                isChecked = value;
                RaisePropertyChanged(nameof(IsChecked));
            }
        }
    }
}
