/*
 * Code-behind that loads the view's XAML and binds it to its DataContext through an
 * IViewModelBinder taken from the StructureMap container.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using StructureMap;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for C10RegisterDeliveryForM8View.xaml
    /// </summary>
    public partial class C10RegisterDeliveryForM8View
    {
        /// <summary>
        /// Re-reads DataContext on every access; it is null when DataContext does not implement
        /// IRegisterDeliveryForM8.
        /// </summary>
        public IRegisterDeliveryForM8 RegisterDeliveryForM8 { get { return DataContext as IRegisterDeliveryForM8; } }

        public C10RegisterDeliveryForM8View()
        {
            InitializeComponent();

            IViewModelBinder viewModelBinder = ObjectFactory.GetInstance<IViewModelBinder>();
            viewModelBinder.Bind(this, DataContext);
        }
    }
}
