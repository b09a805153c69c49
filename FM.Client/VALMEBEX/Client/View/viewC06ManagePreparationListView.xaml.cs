/*
 * Loads the control's XAML, then hands the control and its current data context to an
 * IViewModelBinder resolved through StructureMap's ObjectFactory.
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
    public partial class C06ManagePreparationListView : UserControl
    {
        public IManagePreparationList ManagePreparationList
        {
            // Null when DataContext is null or doesn't implement this interface.
            get { return DataContext as IManagePreparationList; }
        }

        public C06ManagePreparationListView()
        {
            InitializeComponent();
            IViewModelBinder binder = ObjectFactory.GetInstance<IViewModelBinder>();
            binder.Bind(this, DataContext);
        }
    }
}
