/*
 * WPF user control for editing user information, which focuses the given-name box and hands itself
 * and its DataContext to a binder resolved from StructureMap.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using StructureMap;
using System.Windows.Controls;
using System.Windows.Input;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for C02EditUserInformationView.xaml
    /// </summary>
    public partial class C02EditUserInformationView : UserControl
    {
        /// <summary>
        /// Yields null when DataContext does not implement IEditUserInformation.
        /// </summary>
        public IEditUserInformation EditUserInformation => DataContext as IEditUserInformation;

        public C02EditUserInformationView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates GivenNameTextBox.
            FocusManager.SetFocusedElement(this, GivenNameTextBox);

            var viewModelBinder = ObjectFactory.GetInstance<IViewModelBinder>();
            viewModelBinder.Bind(this, DataContext);
        }
    }
}
