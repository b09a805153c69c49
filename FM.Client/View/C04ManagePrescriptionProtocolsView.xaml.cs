/*
 * Code-behind for a view that exposes its data context as a prescription-protocols interface, or
 * null, and passes itself to a container-resolved binder.
 */
using FM.Client.ViewModel;
using StructureMap;

namespace FM.Client.View
{
    public partial class C04ManagePrescriptionProtocolsView
    {
        public IManagePrescriptionProtocols ManagePrescriptionProtocols
        {
            get { return DataContext as IManagePrescriptionProtocols; }
        }

        public C04ManagePrescriptionProtocolsView()
        {
            InitializeComponent();           
            // Runs after InitializeComponent so any DataContext set in the XAML is present when
            // binding.
            ObjectFactory.GetInstance<Framework.IViewModelBinder>().Bind(this, DataContext);

        }
    }
}
