/*
 * Code-behind for the cave record view. On construction it gives BasisTextBox logical focus and
 * binds the view to its DataContext through an IViewModelBinder taken from the StructureMap
 * container. It also filters typed and pasted input for the first-discovered field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.View.HelperClasses;
using FM.Client.ViewModel;
using StructureMap;
using VALMEBEX.Client.View.HelperClasses;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for C09ShowCaveRecordView.xaml
    /// </summary>
    public partial class C09ShowCaveRecordView
    {
        public C09ShowCaveRecordView()
        {
            InitializeComponent();

            FocusManager.SetFocusedElement(this, BasisTextBox);

            var binder = ObjectFactory.GetInstance<IViewModelBinder>();
            binder.Bind(this, DataContext);
        }

        /// <summary>
        /// Yields null when the DataContext is missing or does not implement
        /// IRegisterAndEditCaveRecords.
        /// </summary>
        public IRegisterAndEditCaveRecords RegisterEditCave
        {
            get { return DataContext as IRegisterAndEditCaveRecords; }
        }

        private void FirstDiscoveredAgePreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            var tb = sender as TextBox;

            if (tb != null)
            {
                // Setting Handled to true stops the typed text from reaching the box, so rejected
                // characters never appear.
                e.Handled = !ValidationHelper.IsTextAllowedPositiveNumbers(e.Text, false);
            }
        }

        private void FirstDiscoveredPasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(string)))
            {
                var text = (string)e.DataObject.GetData(typeof(string));
                if (!ValidationHelper.IsTextAllowedNoLowerThanInteger(text, 1, false))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                // Pastes with no string payload, such as files or images, are always refused.
                e.CancelCommand();
            }
        }
    }
}
