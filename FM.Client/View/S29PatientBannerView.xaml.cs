/*
 * Code-behind for the patient banner view. It registers the AddCave element as the target of
 * access key C, so that key moves to it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi.DynamicReports;

namespace FM.Client.View
{
    public partial class S29PatientBannerView
    {
        public S29PatientBannerView()
        {
            InitializeComponent();
            //http://stackoverflow.com/questions/10206358/alt-key-focus-wpf-focus-does-not-work
            AccessKeyManager.Register("C", AddCave);
        }
    }
}
