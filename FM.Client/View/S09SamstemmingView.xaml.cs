/*
 * Code-behind for the Samstemming view that wires UI events to S09SamstemmingViewModel. One button
 * switches to the Lib tab. A tab change refreshes the Lib list with caves when ShowCave is set.
 * Scrolling the Cave or Lib scroller to its end marks that content as seen. It then updates the
 * cave button, or lets the view model recheck whether closing is allowed.
 */
using System.Windows;
using System.Windows.Controls;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S09SamstemmingView.xaml
    /// </summary>

    public partial class S09SamstemmingView
    {
        public S09SamstemmingView()
        {
            InitializeComponent();

            ViewLibSamstemmingOrClose.Click += (obj,args) =>
            {
                SamstemmingTabControl.SelectedItem = LibTabControl;
            };

            SamstemmingTabControl.SelectionChanged += (obj, args) =>
            {
                // SelectionChanged is a routed event that bubbles up from selectors nested inside
                // the tabs, such as list boxes. Only changes raised by a TabControl trigger the
                // refresh.
                if (args.Source is TabControl)
                {
                    var vm = DataContext as S09SamstemmingViewModel;
                    if (vm != null && vm.ShowCave)
                    {
                        vm.UpdateLibListWithCaves();
                    }
                }
            };


            CaveScroll.ScrollChanged += (obj, args) =>
            {
                var scrollViewer = obj as ScrollViewer;
                if(scrollViewer != null)
                {
                    // Exact equality means the bottom has been reached. ScrollChanged also fires
                    // when extent or viewport size changes. So content short enough not to scroll
                    // has both values at 0 and is marked seen without any user scrolling.
                    if (scrollViewer.VerticalOffset == scrollViewer.ScrollableHeight)
                    {
                        var vm = DataContext as S09SamstemmingViewModel;
                        if (vm != null)
                        {   
                            vm.CaveWasSeen = true;
                            vm.UpdateCaveButton();
                        }
                    }
                }

            };



            LibScroll.ScrollChanged += (obj, args) =>
            {
                var scrollViewer = obj as ScrollViewer;
                if (scrollViewer != null)
                {
                    if (scrollViewer.VerticalOffset == scrollViewer.ScrollableHeight)
                    {
                        var vm = DataContext as S09SamstemmingViewModel;
                        if (vm != null)
                        {
                            // The flag is set before SetCanClose so the check sees it. Nothing
                            // here resets it to false.
                            vm.LibWasSeen = true;
                            vm.SetCanClose();
                        }
                    }
                }
            };



        }
    }
}
