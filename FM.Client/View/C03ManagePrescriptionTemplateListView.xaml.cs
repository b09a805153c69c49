/*
 * Code-behind that loads its XAML, then binds the view to its DataContext at that moment through a
 * binder from StructureMap.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;
using StructureMap;

namespace FM.Client.View
{
    public partial class C03ManagePrescriptionTemplateListView
    {
        /// <summary>
        /// Null when DataContext does not implement IManagePrescriptionTemplateList.
        /// </summary>
        public IManagePrescriptionTemplateList ManagePrescriptionTemplateList => DataContext as IManagePrescriptionTemplateList;

        public C03ManagePrescriptionTemplateListView()
        {
            InitializeComponent();

            IViewModelBinder viewModelBinder = ObjectFactory.GetInstance<IViewModelBinder>();
            viewModelBinder.Bind(this, DataContext);
        }
    }
}
