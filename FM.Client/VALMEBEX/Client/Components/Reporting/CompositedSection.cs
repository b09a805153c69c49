/*
 * Stacks several child sections vertically on a page and carries a child that does not fit over to
 * the next page. Initialize keeps as visible only the children whose source yields at least one
 * item. That source is either the main source or, when the ItemsPath attached property is set on
 * the child, a property of the main source's first item. Render walks visibleSections from
 * sectionIndex, renders each child into the height still left, adds its body as a fixed-height
 * Grid row, and moves to the next child once the current one reports IsEof. The section's own
 * IsEof turns true after the last child. ShrinkData and ShrinkControl delegate to the current
 * child, first stepping back onto the last child if the section had already finished.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VALMEBEX.Client.Components.Reporting
{
    public class CompositedSection : Section
    {
        public static readonly DependencyProperty SectionsProperty = DependencyProperty.Register("Sections", typeof(ObservableCollection<Section>), typeof(CompositedSection), new PropertyMetadata(new ObservableCollection<Section>()));
        /// <summary>
        /// Filled by Initialize in the order of Sections; Render and the shrink methods index it
        /// with sectionIndex.
        /// </summary>
        private readonly IList<Section> visibleSections = new List<Section>();
        /// <summary>
        /// The main source as an IList, or null when it is not one; only its first item is used,
        /// for ItemsPath lookups.
        /// </summary>
        private IList sourceView;

        /// <summary>
        /// Position of the child being rendered; it survives between Render calls so the next page
        /// resumes with the same child.
        /// </summary>
        private int sectionIndex;

        public CompositedSection()
        {
            // Each instance gets its own collection; the default value would be shared by all.
            SetValue(SectionsProperty, new ObservableCollection<Section>());
        }

        public ObservableCollection<Section> Sections
        {
            get { return (ObservableCollection<Section>)GetValue(SectionsProperty); }
            set { SetValue(SectionsProperty, value); }
        }

        public override void Render(Rect size, int reportPageNumber, int totalPageCount)
        {
            // Own margins come off the given rect; for example a 720-wide rect with margins of 10
            // on each side leaves 700.
            var witdh = size.Width - Margin.Left - Margin.Right;
            var maxHeight = size.Height - Margin.Top - Margin.Bottom;

            var grid = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                FlowDirection = FlowDirection,
                Margin = Margin,
                Width = witdh,
                RenderTransform = new TranslateTransform(Shift.X, Shift.Y),
            };

            var residualHeight = maxHeight;

            // With no visible children the section ends at once and renders an empty grid.
            IsEof = IsEof || !visibleSections.Any();

            // Nothing is started once 50 or less of height remains; for example with 1000
            // available and a first child using 960, the loop stops and the next child begins on
            // the next page.
            while (residualHeight > 50 && !IsEof)
            {
                var section = visibleSections[sectionIndex];

                section.FlowDirection = FlowDirection;

                section.Render(new Rect(size.Left, size.Top, witdh, residualHeight), reportPageNumber, totalPageCount);

                // A child whose body has Opacity 0 ends the page without being added, and
                // sectionIndex stays put, so that child is rendered again on the next call.
                if (section.CurrentPageBody.Opacity == 0)
                {
                    break;
                }

                var sectionHeight = section.CurrentPageBody.ActualHeight;

                grid.RowDefinitions.Add(new RowDefinition());
                // Each row is fixed to the child's measured height, so the rows stack without
                // overlapping.
                grid.RowDefinitions.Last().Height = new GridLength(sectionHeight, GridUnitType.Pixel);

                grid.Children.Add(section.CurrentPageBody);
                Grid.SetRow(section.CurrentPageBody, grid.RowDefinitions.Count - 1);

                // After the loop this holds the data source of the last child added to the page.
                CurrentPageDataSource = section.CurrentPageDataSource;

                residualHeight -= sectionHeight;

                // A child that has not finished is rendered again on the same page, if more than
                // 50 of height remains.
                if (section.IsEof)
                {
                    sectionIndex++;
                    IsEof = sectionIndex == visibleSections.Count;
                }
            }

            grid.Arrange(size);

            CurrentPageBody = grid;
        }

        public override void ShrinkData()
        {
            // A finished section has sectionIndex one past the end, so it steps back onto the last
            // child and clears IsEof before the child shrinks.
            if (IsEof)
            {
                sectionIndex--;
                IsEof = false;
            }

            visibleSections[sectionIndex].ShrinkData();
        }

        public override bool ShrinkControl(double minimumHeightToReduce)
        {
            if (IsEof)
            {
                sectionIndex--;
                IsEof = false;
            }

            return visibleSections[sectionIndex].ShrinkControl(minimumHeightToReduce);
        }

        /// <summary>
        /// Set on a child section, ItemsPath names a property of the main source's first item whose
        /// value becomes that child's source.
        /// </summary>
        public static string GetItemsPath(DependencyObject obj)
        {
            return (string)obj.GetValue(ItemsPathProperty);
        }
        public static void SetItemsPath(DependencyObject obj, string value)
        {
            obj.SetValue(ItemsPathProperty, value);
        }

        // Using a DependencyProperty as the backing store for ItemsPath.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ItemsPathProperty = DependencyProperty.RegisterAttached("ItemsPath", typeof(string), typeof(CompositedSection), new PropertyMetadata(null));

        public override void Initialize(object mainSource, object pDataContext)
        {
            sourceView = mainSource as IList;

            // Resets the walk so that the next Render starts with the first visible child.
            ItemIndex = 0;
            sectionIndex = 0;

            IsEof = false;

            visibleSections.Clear();

            foreach (var section in Sections)
            {
                var src = mainSource;

                var path = GetItemsPath(section);

                // The path is applied only when the main source is a non-empty IList; otherwise
                // the child gets the main source itself.
                if (path != null && sourceView != null && sourceView.Count > 0)
                {
                    var item = sourceView[0];

                    var pi = item.GetType().GetProperty(path);

                    if (pi == null)
                    {
                        throw new System.InvalidOperationException(string.Format("Object of type '{0}' does not have a property called '{1}'", item.GetType().Name, path));
                    }

                    src = pi.GetValue(item, null);
                }

                // A source that is null or not enumerable leaves the child out. Otherwise its
                // items are copied into an ArrayList, and a child with no items is left out too,
                // so it never renders.
                if (src != null && src is IEnumerable)
                {
                    var enumerableSrc = new ArrayList();
                    foreach (var obj in src as IEnumerable)
                    {
                        enumerableSrc.Add(obj);
                    }

                    if (enumerableSrc.Count > 0)
                    {
                        section.Initialize(enumerableSrc, pDataContext);

                        visibleSections.Add(section);
                    }
                }
            }
        }
    }
}
