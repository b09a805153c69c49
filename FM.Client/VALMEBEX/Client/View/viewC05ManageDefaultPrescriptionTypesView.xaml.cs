/*
 * WPF user control code-behind that loads its XAML, then passes itself and its data context to a
 * binder fetched from the StructureMap container.
 */
using System.Windows;
using System.Windows.Controls;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;
using StructureMap;
using FM.Client.ViewModel;
using FM.Client.Framework;

namespace VALMEBEX.Client.View
{
    public partial class C05ManageDefaultPrescriptionTypesView : UserControl
    {
        public IManageDefaultPrescriptionTypes ManageDefaultPrescriptionTypes
        {
            // The `as` cast yields null when the data context is unset or of another type.
            get { return DataContext as IManageDefaultPrescriptionTypes; }
        }

        public C05ManageDefaultPrescriptionTypesView()
        {
            InitializeComponent();
            IViewModelBinder binder = ObjectFactory.GetInstance<IViewModelBinder>();
            // Receives the data context as it stands after InitializeComponent.
            binder.Bind(this, DataContext);
        }
    }
}
