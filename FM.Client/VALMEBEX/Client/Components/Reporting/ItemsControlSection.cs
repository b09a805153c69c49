/*
 * Lays out a list of items one page at a time: each Render call continues from ItemIndex, measures
 * candidate items in a fresh ItemsControl and keeps as many as fit the height left after Margin.
 * Initialize must run first to set the source list and reset ItemIndex and IsEof. The page's items
 * and control are left in CurrentPageDataSource and CurrentPageBody, and IsEof tells the caller
 * whether another page is needed. When a parent needs room for a footer, ShrinkControl tries to
 * take space from the control, and ShrinkData moves the last item on to the next page.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace VALMEBEX.Client.Components.Reporting
{
    public class ItemsControlSection : Section
    {
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ItemTemplateSelectorProperty); }
            set { SetValue(ItemTemplateSelectorProperty, value); }
        }

        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(ItemsControlSection), new PropertyMetadata());
        public static readonly DependencyProperty ItemTemplateSelectorProperty = DependencyProperty.Register("ItemTemplateSelector", typeof(DataTemplateSelector), typeof(ItemsControlSection), new PropertyMetadata());

        /// <summary>
        /// Source list from Initialize; it is indexed by ItemIndex, which persists between pages.
        /// </summary>
        private IList sourceView;
        private object parentDataContext;
        /// <summary>
        /// Height of the item list once Render has fitted the page; ShrinkControl compares against
        /// it to find how much slack the control has.
        /// </summary>
        private double listviewRealSize;

        public override void Render(Rect size, int reportPageNumber, int totalPageCount)
        {
            var itemsControl = new ItemsControl { FlowDirection = FlowDirection, HorizontalAlignment = HorizontalAlignment.Center, RenderTransform = new TranslateTransform(Shift.X, Shift.Y) };

            ItemsControl listView = ((ItemsControl)itemsControl);
            ScrollViewer.SetCanContentScroll(listView, false);
            ScrollViewer.SetVerticalScrollBarVisibility(listView, ScrollBarVisibility.Disabled);

            size.Height -= (Margin.Bottom + Margin.Top);
            size.Width -= (Margin.Left + Margin.Right);

            if (ItemTemplateSelector != null)
            {
                listView.ItemTemplateSelector = ItemTemplateSelector;
            }
            if (ItemTemplate != null)
            {
                listView.ItemTemplate = ItemTemplate;
                listView.UpdateLayout();
            }
            if (Style != null)
            {
                listView.Style = Style;
            }

            // initialize a list view for getting item height
            var pageItems = new BindingList<object>();
            // Items reach the control through a ReportDataContext's PageItems, so item templates
            // can also reach the parent data context and Name; the view is refreshed after each
            // change so the control sees the new contents.
            var pageItemsView = new BindingListCollectionView(pageItems);
            var pageDataContext = new ReportDataContext(parentDataContext, pageItems, Name);

            listView.DataContext = pageDataContext;
            var itemsSource = new Binding("PageItems") { Source = pageDataContext, Mode = BindingMode.OneWay };
            listView.SetBinding(ItemsControl.ItemsSourceProperty, itemsSource);

            // so get the item height without using unneccessary data in the listview
            var childStackPanel = new StackPanel();
            // Hosting the control in a temporary StackPanel lets measure and arrange give it an
            // ActualHeight without it being shown anywhere.
            childStackPanel.Children.Add(listView);

            // One item is taken first to learn a single row's height; this already advances
            // ItemIndex.
            pageItems.Add(sourceView[ItemIndex++]);
            listView.Measure(new Size());
            childStackPanel.Arrange(new Rect(0, 0, size.Width, 0));

            // retrieve the amount item which listview should consume
            int itemLineCount = 20;
            // Example: 500 units of height and a one-item height of 24 give floor(20.8) = 20
            // further items; with no measurable height the guess stays 20.
            if (listView.ActualHeight > 0)
            {
                itemLineCount = Convert.ToInt32(Math.Floor(size.Height / listView.ActualHeight));
            }

            // get the possible item count can fill in the page
            int tempIndex = ItemIndex;
            // tempIndex fixes the starting position because ItemIndex moves inside the loop; the
            // estimate stops at the end of the source.
            for (int r = 0; r < itemLineCount && (r + tempIndex) < sourceView.Count; r++)
            {
                pageItems.Add(sourceView[ItemIndex++]);
            }

            // measure the listview, check how many items in listview
            // reduce or increase item until real height nearly same is size.Height.
            pageItemsView.Refresh();
            listView.Measure(new Size());
            childStackPanel.Arrange(new Rect(0, 0, size.Width, 0));
            // because of listView.ActualHeight will be 0 after childStackPanel.Children.Clear().

            // increase
            while (listView.ActualHeight < size.Height && ItemIndex < sourceView.Count)
            {
                // Grows one item at a time, re-measuring after each, until the list reaches the
                // page height or the source runs out.
                pageItems.Add(sourceView[ItemIndex++]);
                pageItemsView.Refresh();
                listView.Measure(new Size());
                childStackPanel.Arrange(new Rect(0, 0, size.Width, 0));
            }

            // reduce
            while (listView.ActualHeight > size.Height && ItemIndex >= 0 && pageItems.Any())
            {
                // Trims from the end until the list fits, stepping ItemIndex back for each removed
                // item so the next page starts with it. Example: 21 rows of 24 units make 504,
                // over 500, so one row is dropped, leaving 480.
                pageItems.Remove(pageItems.Last());
                ItemIndex--;
                pageItemsView.Refresh();
                listView.Measure(new Size());
                childStackPanel.Arrange(new Rect(0, 0, size.Width, 0));
            }

            // clear the list view's previous visula result
            childStackPanel.Children.Clear();

            IsEof = ItemIndex > (sourceView.Count - 1);

            listviewRealSize = listView.ActualHeight;
            CurrentPageDataSource = pageItems;
            CurrentPageBody = listView;
            // reset the opacity to 0 when no result items should be present on the current page
            CurrentPageBody.Opacity = pageItems.Count > 0 ? 1 : 0; 
        }

        public override bool ShrinkControl(double minimumToReduce)
        {
            var currentListView = CurrentPageBody as ItemsControl;
            // Shrinks only when the control is taller than its content by more than the requested
            // amount. Example: content 400, control 480, request 50: 450 < 480, so Height becomes
            // 430 and true is returned; false tells the caller to fall back to ShrinkData.
            if ((listviewRealSize + minimumToReduce) < currentListView.ActualHeight)
            {
                currentListView.Height = currentListView.ActualHeight - minimumToReduce;
                currentListView.Measure(new Size(currentListView.ActualWidth, currentListView.Height));
                return true;
            }

            return false;
        }

        public override void ShrinkData()
        {
            var currentMemoryDataSource = CurrentPageDataSource as IList;
            var currentListView = CurrentPageBody as ItemsControl;

            // Drops the page's last item and steps ItemIndex back so that item opens the next
            // page; IsEof is cleared because at least that item remains.
            currentMemoryDataSource.RemoveAt(currentMemoryDataSource.Count - 1);
            ItemIndex--;

            IsEof = false;

            currentListView.Items.Refresh();
            // reset the opacity to 0 when no result items should be present on the current page
            CurrentPageBody.Opacity = currentMemoryDataSource.Count > 0 ? 1 : 0; 
        }

        public override void Initialize(object mainSource, object pDataContext)
        {
            this.sourceView = mainSource as IList;
            this.parentDataContext = pDataContext;
            ItemIndex = 0;
            this.IsEof = false;
        }
    }
}
