namespace VALMEBEX.DataExporter.Components.Reporting
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using FM.DataExporter.Components.Reporting;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Represents a composition of the sections
    /// </summary>
    public class CompositedSection : Section
    {
        /// <summary>
        /// Represents a dependency property of the <see cref="Sections"/>
        /// </summary>
        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register(
            "Sections",
            typeof(ObservableCollection<Section>),
            typeof(CompositedSection),
            new PropertyMetadata(new ObservableCollection<Section>()));

        /// <summary>
        /// Represents a dependency property of the <see cref="ItemsPathProperty"/>
        /// </summary>
        public static readonly DependencyProperty ItemsPathProperty =
            DependencyProperty.RegisterAttached("ItemsPath", typeof(string), typeof(CompositedSection), new PropertyMetadata(null));

        private readonly IList<Section> visibleSections = new List<Section>();
        private IList sourceView;
        private int sectionIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompositedSection"/> class.
        /// </summary>
        public CompositedSection()
        {
            this.SetValue(SectionsProperty, new ObservableCollection<Section>());
        }

        /// <summary>
        /// Gets or sets the children of the report section.
        /// </summary>
        public ObservableCollection<Section> Sections
        {
            get { return (ObservableCollection<Section>)this.GetValue(SectionsProperty); }
            set { this.SetValue(SectionsProperty, value); }
        }

        /// <summary>
        /// gets the string value of an attached dependancy property
        /// </summary>
        /// <param name="obj">represents the object on which the function is required</param>
        /// <returns>returns the name of the property present on the object</returns>
        public static string GetItemsPath(DependencyObject obj)
        {
            return (string)obj.GetValue(ItemsPathProperty);
        }

        /// <summary>
        ///  sets the string value of an attached dependancy property
        /// </summary>
        /// <param name="obj">represents the object on which the value is to be assigned</param>
        /// <param name="value">represents the string value to be assigned</param>
        public static void SetItemsPath(DependencyObject obj, string value)
        {
            obj.SetValue(ItemsPathProperty, value);
        }

        /// <summary>
        /// Rendering each of sub-sections until has a place.
        /// </summary>
        /// <param name="size">The size of the page.</param>
        /// <param name="reportPageNumber">The number of printed pages.</param>
        /// <param name="totalPageCount">The total pages count.</param>
        public override void Render(Rect size, int reportPageNumber, int totalPageCount)
        {
            var width = size.Width - Margin.Left - Margin.Right;
            var height = size.Height - Margin.Top - Margin.Bottom;
            var pageBody = new Grid { HorizontalAlignment = HorizontalAlignment.Center, FlowDirection = this.FlowDirection, Margin = Margin, Width = width, RenderTransform = new TranslateTransform(Shift.X, Shift.Y) };

            var offsetHeight = height;

            // With no visible sections the composite counts as exhausted at once, so Render yields
            // an empty grid and the caller's loop ends.
            this.IsEof = this.IsEof || !this.visibleSections.Any();

            // if active sections exhausted, - loading done
            while (offsetHeight > 50 && !this.IsEof)
            {
                var section = this.visibleSections[this.sectionIndex];
                section.FlowDirection = this.FlowDirection;

                // Calling render from section for fill childs
                section.Render(new Rect(size.Left, size.Top, width, offsetHeight), reportPageNumber, totalPageCount);

                // Opacity 0 is the child's signal that none of its items fitted, so this section
                // waits for the next page and the current page closes.
                if (section.CurrentPageBody.Opacity == 0)
                {
                    break;
                }

                // Each child gets a fixed-pixel row equal to its measured height, so the rows
                // stack without stretching.
                var supposeSectionHeight = section.CurrentPageBody.ActualHeight;
                pageBody.RowDefinitions.Add(new RowDefinition());
                pageBody.RowDefinitions.Last().Height = new GridLength(supposeSectionHeight, GridUnitType.Pixel);
                pageBody.Children.Add(section.CurrentPageBody);
                Grid.SetRow(section.CurrentPageBody, pageBody.RowDefinitions.Count - 1);

                // Only the data source of the last child rendered on this page is kept.
                this.CurrentPageDataSource = section.CurrentPageDataSource;
                offsetHeight -= supposeSectionHeight;

                // A child that did not finish stays current and continues on the next page. For
                // example, with 3 sections, finishing the third moves the index to 3, which sets
                // IsEof.
                if (section.IsEof)
                {
                    this.sectionIndex++;
                    this.IsEof = this.sectionIndex == this.visibleSections.Count;
                }
            }

            pageBody.Arrange(size);

            this.CurrentPageBody = pageBody;
        }

        /// <summary>
        /// Removes the last item of the displayed part when the vertical size is exceeded.
        /// </summary>
        public override void ShrinkData()
        {
            // When IsEof is set, sectionIndex points one past the last section, so it has to step
            // back before the last rendered child can be shrunk.
            if (this.IsEof)
            {
                this.sectionIndex--;
                this.IsEof = false;
            }

            this.visibleSections[this.sectionIndex].ShrinkData();
        }

        /// <summary>
        /// Resize the last item of the displayed part when the vertical size is exceeded.
        /// </summary>
        /// <param name="minimumHeightToReduce">The size of the vertical size exceeded value.</param>
        /// <returns>The result of changed the last item of the displayed part.</returns>
        public override bool ShrinkControl(double minimumHeightToReduce)
        {
            if (this.IsEof)
            {
                this.sectionIndex--;
                this.IsEof = false;
            }

            return this.visibleSections[this.sectionIndex].ShrinkControl(minimumHeightToReduce);
        }

        /// <summary>
        /// Initializes the report and initiates the sources. Colling Initialize on sub-sections and Initialize to visible sections.
        /// </summary>
        /// <param name="mainSource">The main source of all sections.</param>
        /// <param name="pDataContext">The main data context.</param>
        public override void Initialize(object mainSource, object pDataContext)
        {
            this.sourceView = mainSource as IList;
            this.ItemIndex = 0;
            this.sectionIndex = 0;
            this.IsEof = false;
            this.visibleSections.Clear();

            // A section stays visible only when its source resolves to a non-empty enumerable, so
            // Render never meets an empty child.
            foreach (var section in this.Sections)
            {
                var source = mainSource;

                string childSourcename;
                // ItemsPath is read as a property of the first item of the main list only, and the
                // other items are ignored.
                if ((childSourcename = GetItemsPath(section)) != null && this.sourceView != null && this.sourceView.Count > 0)
                {
                    var dataObject = this.sourceView[0];
                    var childSource = dataObject.GetType().GetProperty(childSourcename);
                    if (childSource == null)
                    {
                        throw new InvalidOperationException(
                            string.Format(
                                "Object of type '{0}' does not have a property called '{1}'",
                                dataObject.GetType().Name,
                                childSourcename));
                    }

                    source = childSource.GetValue(dataObject, null);
                }

                // A source that is null or not enumerable skips the section silently, unlike a
                // missing property, which throws.
                if (source == null || !(source is IEnumerable))
                {
                    continue;
                }

                // The items are copied into an ArrayList because sections index their source as an
                // IList.
                var enumerableItems = new ArrayList();
                foreach (var item in source as IEnumerable)
                {
                    enumerableItems.Add(item);
                }

                if (enumerableItems.Count <= 0)
                {
                    continue;
                }

                section.Initialize(enumerableItems, pDataContext);
                this.visibleSections.Add(section);
            }
        }
    }
}
