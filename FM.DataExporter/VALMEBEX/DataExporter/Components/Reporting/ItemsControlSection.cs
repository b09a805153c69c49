namespace VALMEBEX.DataExporter.Components.Reporting
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using FM.DataExporter.Components.Reporting;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media;

    /// <summary>
    /// Represents a <see cref="ItemsControl"/> in FlowDocument
    /// </summary>
    public class ItemsControlSection : Section
    {
        /// <summary>
        /// Represents a dependency property of the <see cref="ItemTemplate"/>
        /// </summary>
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            "ItemTemplate",
            typeof(DataTemplate),
            typeof(ItemsControlSection),
            new PropertyMetadata());

        /// <summary>
        /// Represents a dependency property of the <see cref="ItemTemplateSelector"/>
        /// </summary>
        public static readonly DependencyProperty ItemTemplateSelectorProperty = DependencyProperty.Register(
            "ItemTemplateSelector",
            typeof(DataTemplateSelector),
            typeof(ItemsControlSection),
            new PropertyMetadata());

        private IList sourceView;
        private object parentDataContext;
        private double listviewRealSize;

        /// <summary>
        /// Gets or sets the data template. A data template will be use to bind the elements of the ItemsSource
        /// </summary>
        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)this.GetValue(ItemTemplateProperty); }
            set { this.SetValue(ItemTemplateProperty, value); }
        }

        /// <summary>
        /// Gets or sets the data template selector. A data template selector will be used to bind the elements of the ItemsSource
        /// </summary>
        public DataTemplateSelector ItemTemplateSelector
        {
            get { return (DataTemplateSelector)this.GetValue(ItemTemplateSelectorProperty); }
            set { this.SetValue(ItemTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Rendering the current ItemsControl until has a place.
        /// </summary>
        /// <param name="size">Actual page or section size for rendering the ItemsControl</param>
        /// <param name="reportPageNumber">Actual page number for calculating the total page count in the footer.</param>
        /// <param name="totalPageCount">Total pages count</param>
        public override void Render(Rect size, int reportPageNumber, int totalPageCount)
        {
            var itemContainer = new ItemsControl() { FlowDirection = this.FlowDirection, HorizontalAlignment = HorizontalAlignment.Center };
            itemContainer.RenderTransform = new TranslateTransform(this.Shift.X, this.Shift.Y);
            ItemsControl items = itemContainer;
            // Scrolling is turned off so ActualHeight gives the full height of the content for
            // measuring.
            ScrollViewer.SetCanContentScroll(items, false);
            ScrollViewer.SetVerticalScrollBarVisibility(items, ScrollBarVisibility.Disabled);

            size.Height -= this.Margin.Bottom + this.Margin.Top;
            size.Width -= this.Margin.Left + this.Margin.Right;

            if (this.ItemTemplateSelector != null)
            {
                items.ItemTemplateSelector = this.ItemTemplateSelector;
            }

            if (this.ItemTemplate != null)
            {
                items.ItemTemplate = this.ItemTemplate;
                items.UpdateLayout();
            }

            if (this.Style != null)
            {
                items.Style = this.Style;
            }

            var source = new BindingList<object>();
            var listCicleView = new BindingListCollectionView(source);
            var reportDataContext = new ReportDataContext(this.parentDataContext, source, this.Name);
            items.DataContext = reportDataContext;
            var bindingItemsSource = new Binding("PageItems") { Source = reportDataContext, Mode = BindingMode.OneWay };
            items.SetBinding(ItemsControl.ItemsSourceProperty, bindingItemsSource);

            // The control is hosted in a throwaway StackPanel so it can be measured and arranged
            // without being in the visual tree.
            var panelForMeasure = new StackPanel();

            panelForMeasure.Children.Add(items);
            // One item is always taken first to measure a row height. This assumes ItemIndex is
            // below the source count.
            source.Add(this.sourceView[this.ItemIndex++]);

            items.Measure(new Size());
            panelForMeasure.Arrange(new Rect(0, 0, size.Width, 0));

            // The item estimate is floor(available / height of first item). For example, 500 / 30
            // gives 16. If the first item measures as zero height, 20 is used.
            var counter = 20;

            if (items.ActualHeight > 0)
            {
                counter = Convert.ToInt32(Math.Floor(size.Height / items.ActualHeight));
            }

            var startIndex = this.ItemIndex;
            for (var tempcounter = 0; tempcounter < counter && tempcounter + startIndex < this.sourceView.Count; tempcounter++)
            {
                source.Add(this.sourceView[this.ItemIndex++]);
            }

            listCicleView.Refresh();

            items.Measure(new Size());
            panelForMeasure.Arrange(new Rect(0, 0, size.Width, 0));

            // After the estimate, items are added one at a time while space is left, then removed
            // until the list fits, so the estimate only saves steps.
            while (items.ActualHeight < size.Height && this.ItemIndex < this.sourceView.Count)
            {
                source.Add(this.sourceView[this.ItemIndex++]);
                listCicleView.Refresh();

                items.Measure(new Size());
                panelForMeasure.Arrange(new Rect(0, 0, size.Width, 0));
            }

            while ((items.ActualHeight > size.Height) && (this.ItemIndex >= 0 && source.Any()))
            {
                source.Remove(source[source.Count - 1]);
                this.ItemIndex--;

                listCicleView.Refresh();

                items.Measure(new Size());
                panelForMeasure.Arrange(new Rect(0, 0, size.Width, 0));
            }

            panelForMeasure.Children.Clear();
            // IsEof is true once every source item has been consumed.
            this.IsEof = this.ItemIndex > this.sourceView.Count - 1;
            this.listviewRealSize = items.ActualHeight;

            this.CurrentPageDataSource = source;
            this.CurrentPageBody = items;

            // Opacity 0 tells the parent composite that nothing fitted, so the page ends there.
            this.CurrentPageBody.Opacity = source.Count > 0 ? 1 : 0;
        }

        /// <summary>
        /// Resize the last item of the displayed part when the vertical size is exceeded.
        /// </summary>
        /// <param name="minimumToReduce">The size of the vertical size exceeded value.</param>
        /// <returns>The result of changed the last item of the displayed part.</returns>
        public override bool ShrinkControl(double minimumToReduce)
        {
            ItemsControl itemsControl = this.CurrentPageBody as ItemsControl;

            if (this.listviewRealSize + minimumToReduce < itemsControl.ActualHeight)
            {
                itemsControl.Height = itemsControl.ActualHeight - minimumToReduce;
                itemsControl.Measure(new Size(itemsControl.ActualWidth, itemsControl.Height));
                return true;
            }

            return false;
        }

        /// <summary>
        /// Removes the last item of the displayed part when the vertical size is exceeded.
        /// </summary>
        public override void ShrinkData()
        {
            IList source = this.CurrentPageDataSource as IList;
            ItemsControl items = this.CurrentPageBody as ItemsControl;

            source.RemoveAt(source.Count - 1);
            this.ItemIndex--;

            this.IsEof = false;
            items.Items.Refresh();
            this.CurrentPageBody.Opacity = source.Count > 0 ? 1 : 0;
        }

        /// <summary>
        /// Initializes the report and initiates the sources.
        /// </summary>
        /// <param name="mainSource">The main source of all sections.</param>
        /// <param name="pDataContext">The main data context.</param>
        public override void Initialize(object mainSource, object pDataContext)
        {
            this.sourceView = mainSource as IList;
            this.parentDataContext = pDataContext;
            this.ItemIndex = 0;
            this.IsEof = false;
        }
    }
}
