/*
 * Draws a horizontal timeline of entries, with caption labels above it and event labels below it,
 * each joined to its point on the line by a vertical connector. Update turns ItemsSource,
 * TimeRange and ActualWidth into two maps of label specs keyed by start time. It reuses existing
 * labels and removes those no longer in view, and it runs after size, time range, collection and
 * event-data changes. ArrangeOverride then stacks the labels into rows, derives LineYPosition and
 * the total height that MeasureOverride reports. OnRender draws the connectors, segment shapes and
 * over-time markers at that position, and highlighting uses the arranged label rectangles.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DateTime = System.DateTime;
using UIElement = System.Windows.UIElement;

namespace VALMEBEX.Client.Components
{
    /// <summary>
    /// Optimization idea: 
    /// This control could be made a lot more responsive by rendering the actual timeline using DrawingVisuals. 
    /// Labels should still be WPF but could be placed on a separate layer in the Grid.
    /// </summary>
    public class TimelineEntriesControlForeground : TimelineControlBase
    {
        #region Dependency Properties
        /// <summary>
        /// Template for event labels. Update copies it into a label only when it first creates that
        /// label, so a later change reaches only labels created afterwards.
        /// </summary>
        public static readonly DependencyProperty EventTemplateProperty =
            DependencyProperty.Register("EventTemplate", typeof(DataTemplate), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));
        public DataTemplate EventTemplate
        {
            get { return (DataTemplate)GetValue(EventTemplateProperty); }
            set { SetValue(EventTemplateProperty, value); }
        }

        /// <summary>
        /// Template for caption labels, applied under the same rule as EventTemplate: only when
        /// Update first creates a caption label.
        /// </summary>
        public static readonly DependencyProperty CaptionTemplateProperty =
            DependencyProperty.Register("CaptionTemplate", typeof(DataTemplate), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None));
        public DataTemplate CaptionTemplate
        {
            get { return (DataTemplate)GetValue(CaptionTemplateProperty); }
            set { SetValue(CaptionTemplateProperty, value); }
        }

        /// <summary>
        /// Changing the source runs ItemsSourceChanged, which moves the collection and per-entry
        /// handlers from the old value to the new one and rebuilds every label.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable<TimelineEntry>), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.None, ItemsSourceChanged));
        public IEnumerable<TimelineEntry> ItemsSource
        {
            get { return (IEnumerable<TimelineEntry>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// Fills the zero-duration diamond and strokes the 3-pixel duration segments.
        /// </summary>
        public static readonly DependencyProperty LineBrushProperty =
            DependencyProperty.Register("LineBrush", typeof(Brush), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender));
        public Brush LineBrush
        {
            get { return (Brush)GetValue(LineBrushProperty); }
            set { SetValue(LineBrushProperty, value); }
        }

        /// <summary>
        /// Dash style applied only to duration segments whose Alternate flag is set; other segments
        /// are drawn with the plain pen.
        /// </summary>
        public static readonly DependencyProperty LineDashStyleProperty =
            DependencyProperty.Register("LineDashStyle", typeof(DashStyle), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));
        public DashStyle LineDashStyle
        {
            get { return (DashStyle)GetValue(LineDashStyleProperty); }
            set { SetValue(LineDashStyleProperty, value); }
        }

        /// <summary>
        /// Brush for the vertical connectors between the timeline and its labels; it both fills and
        /// strokes their combined geometry.
        /// </summary>
        public static readonly DependencyProperty ConnectorLineBrushProperty =
            DependencyProperty.Register("ConnectorLineBrush", typeof(Brush), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(Brushes.Black, FrameworkPropertyMetadataOptions.AffectsRender));
        public Brush ConnectorLineBrush
        {
            get { return (Brush)GetValue(ConnectorLineBrushProperty); }
            set { SetValue(ConnectorLineBrushProperty, value); }
        }

        public static readonly DependencyProperty ConnectorLineThicknessProperty =
            DependencyProperty.Register("ConnectorLineThickness", typeof(double), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(1.0d, FrameworkPropertyMetadataOptions.AffectsRender));
        public double ConnectorLineThickness
        {
            get { return (double)GetValue(ConnectorLineThicknessProperty); }
            set { SetValue(ConnectorLineThicknessProperty, value); }
        }

        public static readonly DependencyProperty ShowCaptionsProperty =
            DependencyProperty.Register("ShowCaptions", typeof(bool), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));
        public bool ShowCaptions
        {
            get { return (bool)GetValue(ShowCaptionsProperty); }
            set { SetValue(ShowCaptionsProperty, value); }
        }

        public static readonly DependencyProperty ShowEventsProperty =
            DependencyProperty.Register("ShowEvents", typeof(bool), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));
        public bool ShowEvents
        {
            get { return (bool)GetValue(ShowEventsProperty); }
            set { SetValue(ShowEventsProperty, value); }
        }

        /// <summary>
        /// Read only when arranging event labels: when true, they all share a single row instead of
        /// being spread over rows to avoid overlap.
        /// </summary>
        public static readonly DependencyProperty AllowEventOverlapProperty =
            DependencyProperty.Register("AllowEventOverlap", typeof(bool), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));
        public bool AllowEventOverlap
        {
            get { return (bool)GetValue(AllowEventOverlapProperty); }
            set { SetValue(AllowEventOverlapProperty, value); }
        }

        /// <summary>
        /// Controls only the connectors to event labels; caption connectors are drawn whenever
        /// OnRender draws anything.
        /// </summary>
        public static readonly DependencyProperty RenderEventConnectorLinesProperty =
            DependencyProperty.Register("RenderEventConnectorLines", typeof(bool), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.AffectsRender));
        public bool RenderEventConnectorLines
        {
            get { return (bool)GetValue(RenderEventConnectorLinesProperty); }
            set { SetValue(RenderEventConnectorLinesProperty, value); }
        }

        /// <summary>
        /// Static property-change callback that forwards the old and new sources to the instance
        /// that owns the property.
        /// </summary>
        private static void ItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((TimelineEntriesControlForeground)d).OnItemsSourceUpdated((IEnumerable<TimelineEntry>)e.OldValue, (IEnumerable<TimelineEntry>)e.NewValue);
        }

        /// <summary>
        /// Vertical position of the timeline. ArrangeOverride computes and sets it on each pass,
        /// and OnRender, the connectors and the over-time markers read it.
        /// </summary>
        public static readonly DependencyProperty LineYPositionProperty =
            DependencyProperty.Register("LineYPosition", typeof(double), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(0.0d, FrameworkPropertyMetadataOptions.AffectsRender));
        public double LineYPosition
        {
            get { return (double)GetValue(LineYPositionProperty); }
            set { SetValue(LineYPositionProperty, value); }
        }

        /// <summary>
        /// Attached flag that HighlightEvents sets on event labels whose arranged rectangle spans
        /// the highlight position; a change to it affects rendering.
        /// </summary>
        public static readonly DependencyProperty HighlightedProperty =
            DependencyProperty.RegisterAttached("Highlighted", typeof(bool), typeof(TimelineEntriesControlForeground), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));
        #endregion

        /// <summary>
        /// Current event labels keyed by their event's start time; Update replaces this whole
        /// dictionary instead of editing it.
        /// </summary>
        private IDictionary<DateTime, LabelSpec> eventLabelMap = new Dictionary<DateTime, LabelSpec>();
        /// <summary>
        /// Current caption labels keyed by their entry's start time, kept apart from events so that
        /// a caption and an event at the same time each get a label.
        /// </summary>
        private IDictionary<DateTime, LabelSpec> captionLabelMap = new Dictionary<DateTime, LabelSpec>();
        /// <summary>
        /// Content height found by the last arrange pass; MeasureOverride reports it, so it is 0
        /// until the first arrange.
        /// </summary>
        private double totalHeight;

        public TimelineEntriesControlForeground()
        {
            // Label x positions are scaled to ActualWidth, and Update builds no labels while it is
            // 0, so each resize recomputes them.
            SizeChanged += (obj, evtArgs) => Update(false);
        }

        protected override void OnTimeRangeUpdated(TimeRange oldValue, TimeRange newValue)
        {
            // A new range moves every x position, so labels are rebuilt without clearing, reusing
            // those whose start time stays in view.
            Update(false);
        }

        protected override void OnHighlightedDateTimeUpdated(DateTime oldValue, DateTime newValue)
        {
            // Only the Highlighted flags change here; label positions stay as they were last
            // arranged.
            HighlightEvents();
        }

        public static void SetHighlighted(FrameworkElement element, bool value)
        {
            element.SetValue(HighlightedProperty, value);
        }

        public static bool GetHighlighted(FrameworkElement element)
        {
            return (bool)element.GetValue(HighlightedProperty);
        }

        private void HighlightEvents()
        {
            var hx = GetHighlightX();
            // A label is highlighted when the highlight x falls inside its arranged horizontal
            // extent, edges included; a label spanning 90 to 130 is highlighted for any hx from 90
            // through 130.
            var toHighlight =
                eventLabelMap.Values.Where(evt => evt.Location.Left <= hx && evt.Location.Right >= hx);
            var toUnhighlight = eventLabelMap.Values.Except(toHighlight);
            // Both queries are lazy and read the same map, so the first loop clears flags on every
            // other label and the second loop then sets the current ones.
            foreach (var evt in toUnhighlight)
                evt.Label.SetValue(HighlightedProperty, false);
            foreach (var evt in toHighlight)
                evt.Label.SetValue(HighlightedProperty, true);
        }

        private void OnItemsSourceUpdated(IEnumerable<TimelineEntry> oldValue, IEnumerable<TimelineEntry> newValue)
        {

            // Only ObservableCollection sources get a collection handler; adding or removing
            // entries in any other source triggers no update by itself.
            var observableOldValue = oldValue as ObservableCollection<TimelineEntry>;
            var observableNewValue = newValue as ObservableCollection<TimelineEntry>;

            if (observableOldValue != null)
                observableOldValue.CollectionChanged -= ItemsSourceCollectionChanged;
            if (observableNewValue != null)
                observableNewValue.CollectionChanged += ItemsSourceCollectionChanged;

            // Each entry's event series is watched separately, so a change inside one entry's
            // events also rebuilds the labels.
            if (oldValue != null)
            {
                foreach (TimelineEntry entry in oldValue)
                    entry.Events.DataChanged -= EventsDataChanged;
            }
            if (newValue != null)
            {
                foreach (TimelineEntry entry in newValue)
                    entry.Events.DataChanged += EventsDataChanged;
            }

            // Passing true discards every label built for the previous source, so none is reused
            // for an entry of the new one that happens to share its start time.
            Update(true);
        }

        /// <summary>
        /// This rewires event handlers and refreshes the visible labels.
        /// </summary>
        private void ItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (var oldEntry in e.OldItems.Cast<TimelineEntry>())
                    oldEntry.Events.DataChanged -= EventsDataChanged;
            if (e.NewItems != null)
                foreach (var newEntry in e.NewItems.Cast<TimelineEntry>())
                    newEntry.Events.DataChanged += EventsDataChanged;
            // Labels are rebuilt without clearing, so entries whose start times survive the change
            // keep their label controls.
            Update(false);
        }

        private void EventsDataChanged(object sender, EventArgs e)
        {
            // Any change to one entry's event data rebuilds the labels for the whole source, not
            // just for that entry.
            Update(false);
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            // Takes all available width, falling back to 50 when it is unbounded, and asks for the
            // height the last arrange found. The control therefore grows or shrinks one layout
            // pass after its labels change.
            return new Size(double.IsPositiveInfinity(availableSize.Width) ? 50 : availableSize.Width, totalHeight);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            // Centres the content vertically when more height is given than needed; with
            // finalSize.Height 120 and totalHeight 100, every row moves down by 10.
            var yOffset = (finalSize.Height - totalHeight) / 2.0;
            // Captions are stacked from 2 pixels below the top of the centred content.
            var captionArrangeHeight = ArrangeLabels(captionLabelMap.Values, yOffset + 2.0);

            // The timeline goes 4 pixels under the last caption row; with yOffset 0 and caption
            // rows 36 high, LineYPosition = 2 + 36 + 4 = 42.
            LineYPosition = 2.0 + captionArrangeHeight + 4 + yOffset;

            // Event labels start 4 pixels above the line and are spread over rows unless
            // AllowEventOverlap is set.
            var eventArrangeHeight = ArrangeLabels(eventLabelMap.Values, LineYPosition - 4, AllowEventOverlap);

            // Continuing the example with event rows 16 high gives 42 + 6 + 16 + 14 = 78. The
            // centring offset is taken back out, so it does not feed into the next measure.
            var newTotalHeight = Math.Max(0, LineYPosition + 10.0 - 4 + eventArrangeHeight + 14 - yOffset);

            // A changed height triggers another measure, which reports the new height, followed by
            // another arrange.
            if (newTotalHeight != totalHeight)
            {
                totalHeight = newTotalHeight;
                InvalidateMeasure();
            }
            // Redrawn on every arrange because OnRender uses the label rectangles and the
            // LineYPosition just computed.
            InvalidateVisual();

            return finalSize;
        }

        protected override void OnRender(DrawingContext dc)
        {
            // Draws nothing until there is a range, a width and a source, the same guard Update
            // uses.
            if (TimeRange != null && !TimeRange.IsEmpty && ActualWidth > 0 && ItemsSource != null)
            {
                // Connectors are drawn before the shapes, so the shapes drawn later cover the
                // points where connectors meet the line.
                RenderLabelConnectorLines(dc, captionLabelMap.Values, true);
                if (RenderEventConnectorLines)
                {
                    RenderLabelConnectorLines(dc, eventLabelMap.Values, false);
                }
                foreach (var entry in ItemsSource)
                {
                    // An entry with an empty range is a single moment and is drawn as a diamond at
                    // its start; the 8-pixel margin keeps a diamond partly visible at either edge.
                    if (entry.TimeRange.IsEmpty)
                    {
                        var x = CalculateXPos(entry.TimeRange.From, TimeRange, ActualWidth);
                        if (x > -8 && x < ActualWidth + 8)
                        {
                            RenderNoDurationShape(dc, x, LineYPosition);
                        }
                    }
                    else
                    {
                        // The entry becomes one or more horizontal segments, each with its own
                        // Alternate flag, and is skipped when its whole span lies beyond the
                        // 8-pixel margins.
                        var lines = CalculateXPositions(entry, TimeRange, ActualWidth, 8);
                        var x = lines.First().Begin;
                        var xEnd = lines.Last().End;
                        if (xEnd > -8 && x < ActualWidth + 8)
                        {
                            foreach (var line in lines)
                            {
                                // Segments are clipped to 8 pixels past each edge; with
                                // ActualWidth 300, a segment from -50 to 400 is drawn from -8 to
                                // 308, width 316.
                                var beginX = Math.Max(line.Begin, -8);
                                var endX = Math.Min(line.End, ActualWidth + 8);
                                RenderFixedDurationShape(dc, beginX, LineYPosition, endX - beginX, line.Alternate);
                            }
                            // Over-time markers are drawn only for entries whose span reaches the
                            // visible area.
                            RenderOverTimeEvents(dc, entry.Events);
                        }
                    }
                }
            }
        }

        private void RenderOverTimeEvents(DrawingContext dc, TimeSeries<Object> events)
        {
            // Markers fill the band from 4 to 8 pixels below the timeline.
            var y = LineYPosition + 4;
            // A fixed partly transparent fill; the pen is transparent with zero width, so only the
            // fill shows.
            var brush = new SolidColorBrush(Color.FromArgb(153, 32, 88, 103));
            var pen = new Pen(Brushes.Transparent, 0.0);
            foreach (var entry in events.DataPoints)
            {
                // Events with an empty range are skipped here because they only get labels, and
                // events outside the visible range are skipped too.
                if (!entry.TimeRange.IsEmpty && entry.TimeRange.IntersectsWith(TimeRange))
                {
                    var x = CalculateXPos(entry.TimeRange.From, TimeRange, ActualWidth);
                    var xEnd = CalculateXPos(entry.TimeRange.To, TimeRange, ActualWidth);
                    // Each marker is clipped to 8 pixels beyond either edge, as the duration
                    // segments are.
                    var x2 = Math.Max(x, -8);
                    var x2End = Math.Min(xEnd, ActualWidth + 8);
                    // Trapezoid whose top edge spans the whole event and whose bottom edge is
                    // inset by 4 on each side; for an event from 100 to 140, the bottom runs from
                    // 104 to 136.
                    var segments = new PathSegmentCollection(new[]
                    {
                        new System.Windows.Media.LineSegment{Point = new Point(x2End, y)},
                        new System.Windows.Media.LineSegment{Point = new Point(x2End-4, y+4)},
                        new System.Windows.Media.LineSegment{Point = new Point(x2+4, y+4)}
                    });
                    var geometry = new PathGeometry();
                    var figure = new PathFigure
                    {
                        IsClosed = true,
                        StartPoint = new Point(x2, y),
                        Segments = segments,
                        IsFilled = true
                    };
                    geometry.Figures.Add(figure);
                    dc.DrawGeometry(brush, pen, geometry);
                }
            }
        }

        /// <summary>
        /// Draws a filled diamond 10 pixels wide and 10 high, with its top point on the timeline at
        /// y and its centre 5 below; subclasses can override it to draw another shape.
        /// </summary>
        protected virtual void RenderNoDurationShape(DrawingContext drawingContext, double x, double y)
        {
            var pen = new Pen(Brushes.Transparent, 0.0);
            y = y + 10;
            var segments = new PathSegmentCollection(new[]
            {
                new System.Windows.Media.LineSegment{Point = new Point(x, y - 10)},
                new System.Windows.Media.LineSegment{Point = new Point(x + 5, y - 5)},
                new System.Windows.Media.LineSegment{Point = new Point(x, y)}
            });
            var geometry = new PathGeometry();
            var figure = new PathFigure
            {
                IsClosed = true,
                StartPoint = new Point(x - 5, y - 5),
                Segments = segments,
                IsFilled = true
            };
            geometry.Figures.Add(figure);
            drawingContext.DrawGeometry(LineBrush, pen, geometry);
        }

        /// <summary>
        /// Draws a 3-pixel line from x to x + width at height y, dashed when alternate is set;
        /// subclasses can override it.
        /// </summary>
        protected virtual void RenderFixedDurationShape(DrawingContext drawingContext, double x, double y, double width, bool alternate)
        {
            var pen = new Pen(LineBrush, 3.0);
            if (alternate)
            {
                pen.DashStyle = LineDashStyle;
            }
            // Guidelines on both ends and on both stroke edges (y ± 1.5) snap the line to device
            // pixels, so it is not blurred across pixel rows; the Pop must match this push.
            var z = pen.Thickness / 2;
            var guideLineSet = new GuidelineSet();
            guideLineSet.GuidelinesX.Add(x);
            guideLineSet.GuidelinesX.Add(x + width);
            guideLineSet.GuidelinesY.Add(y - z);
            guideLineSet.GuidelinesY.Add(y + z);
            drawingContext.PushGuidelineSet(guideLineSet);
            drawingContext.DrawLine(pen, new Point(x, y), new Point(x + width, y));
            drawingContext.Pop();
        }

        /// <summary>
        /// Gathers every connector of one label set into a single geometry and draws it in one
        /// call. With drawUp set it handles captions above the line, and otherwise event labels
        /// below it. Each connector runs at the label's MinConnectorLineX from LineYPosition + 4 to
        /// 2 pixels inside the label's near edge, and it is broken around any other label it would
        /// cross.
        /// </summary>
        private void RenderLabelConnectorLines(DrawingContext dc, IEnumerable<LabelSpec> labels, bool drawUp)
        {
            var pathFigures = new List<PathFigure>();
            var lineY = LineYPosition + 4;
            foreach (LabelSpec spec in labels.Where(l => l != null))
            {
                var x = spec.MinConnectorLineX;
                if (drawUp)
                {
                    var y = spec.Location.Bottom - 2; // y-position of this specific line
                    var yMin = spec.Location.Bottom; // we are rendering upwards only
                    // Labels lying between this caption and the timeline that cover x, nearest the
                    // timeline first.
                    var intersectingLabels =
                        labels.Where(
                            l =>
                                    l != null &&
                                    l.Location.Top > yMin && l.Location.Left <= x && l.Location.Right >= x).
                            OrderByDescending(l => l.Location.Top);

                    if (intersectingLabels.Any())
                    {
                        // Walking up from the line, z is the lower end of the next open stretch. A
                        // stretch longer than 3 pixels gets a segment ending 2 pixels below the
                        // blocking label, then z moves to 2 pixels above that label's top. With
                        // lineY 50, a caption bottom of 20 and one label from 30 to 40, the
                        // segments run 50→42 and 28→18.
                        var z = lineY;
                        foreach (LabelSpec l in intersectingLabels)
                        {
                            if (l.Location.Bottom < z - 2 - 1)
                                pathFigures.Add(CreateLineFigure(new Point(x, z), new Point(x, l.Location.Bottom + 2)));
                            z = l.Location.Top - 2;
                        }
                        pathFigures.Add(CreateLineFigure(new Point(x, z), new Point(x, y)));
                    }
                    else
                    {
                        pathFigures.Add(CreateLineFigure(new Point(x, lineY), new Point(x, y)));
                    }
                }
                else
                {
                    var y = spec.Location.Top + 2; // y-position of this specific line
                    var yMin = spec.Location.Top;
                    // Mirror of the caption case: labels between the timeline and this event label
                    // that cover x, nearest the timeline first.
                    var intersectingLabels =
                        labels.Where(
                            l =>
                                    l != null &&
                                    l.Location.Bottom < yMin && l.Location.Left <= x && l.Location.Right >= x).
                            OrderBy(l => l.Location.Top);
                    if (intersectingLabels.Any())
                    {
                        // Walking down from the line, a stretch gets a segment only when the next
                        // label's top is more than 3 pixels below z; z then moves to 2 pixels
                        // below that label.
                        var z = lineY;
                        foreach (LabelSpec l in intersectingLabels)
                        {
                            if (l.Location.Top > z + 2 + 1)
                                pathFigures.Add(CreateLineFigure(new Point(x, z), new Point(x, l.Location.Top - 2)));
                            z = l.Location.Bottom + 2;
                        }
                        pathFigures.Add(CreateLineFigure(new Point(x, z), new Point(x, y)));
                    }
                    else
                    {
                        pathFigures.Add(CreateLineFigure(new Point(x, lineY), new Point(x, y)));
                    }
                }
            }
            // Skips drawing when no label produced a connector, as with an empty set.
            if (pathFigures.Any())
            {

                var geometry = new PathGeometry(pathFigures);
                dc.DrawGeometry(ConnectorLineBrush, new Pen(ConnectorLineBrush, ConnectorLineThickness), geometry);
            }
        }

        /// <summary>
        /// Builds an open one-segment figure, so each connector is a separate stroke within the
        /// shared geometry.
        /// </summary>
        private static PathFigure CreateLineFigure(Point from, Point to)
        {
            return new PathFigure
            {
                IsClosed = false,
                StartPoint = from,
                Segments = new PathSegmentCollection(new[] {new System.Windows.Media.LineSegment {Point = to}})
            };
        }

        /// <summary>
        /// Positions a set of labels from yOffset downward and returns the height they take. The
        /// first loop measures each label and picks its x, the second assigns rows in x order, and
        /// the third adds any missing labels to Children and arranges them.
        /// </summary>
        private double ArrangeLabels(IEnumerable<LabelSpec> labels, double yOffset, bool allowOverlap=false)
        {
            foreach (LabelSpec spec in labels)
            {
                spec.Label.UpdateLayout();
                // Measuring with unbounded space makes DesiredSize the label's natural size.
                spec.Label.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                var width = spec.Label.DesiredSize.Width;
                var height = spec.Label.DesiredSize.Height;
                // The label's x is MinConnectorLineX raised to at least 0 and then capped at
                // MaxConnectorLineX; a caption whose entry runs from -20 to 100 is placed at 0.
                var xOffset = Math.Max(0, spec.MinConnectorLineX);
                xOffset = Math.Min(xOffset, spec.MaxConnectorLineX);
                // Captions also shift left to stay inside the control: at ActualWidth 300, a label
                // 80 wide at 250 moves to 220.
                if (spec.TryToKeepVisible && xOffset + width > ActualWidth)
                    xOffset = Math.Max(0, ActualWidth - width);
                // Centred labels, which are the event labels, are placed so that their middle lies
                // on the connector x; Y is set later, once the row is known.
                spec.Location = new Rect(xOffset - (spec.Center ? (width / 2.0) : 0), 0, width, height);
            }

            // Lazy query: it is sorted again when the third loop enumerates it, still by X, which
            // the row loops do not change.
            var sortedLabels = from label in labels
                               where label != null
                               orderby label.Location.X
                               select label;

            List<LabelSpec> rows = new List<LabelSpec>();
            double rowHeight = 0;
            // When overlap is allowed, every label sits on row 0, so the returned height is that
            // of one row.
            if (allowOverlap)
            {
                foreach (LabelSpec spec in sortedLabels)
                {
                    if (rows.Count == 0)
                        rows.Add(spec);
                    spec.Row = 0;
                    rowHeight = Math.Max(rowHeight, spec.Location.Height + 4);
                }
            }
            else
            {
                foreach (LabelSpec spec in sortedLabels)
                {
                    int rowNo = -1;
                    for (int i = 0; i < rows.Count; i++)
                    {
                        LabelSpec row = rows[i];
                        // Greedy row packing: rows holds the last label placed in each row, and a
                        // label goes into the first row whose last label ends at least 2 pixels
                        // before it starts. For A 0–50, B 30–80 and C 55–100, A gets row 0, B row
                        // 1 and C row 0.
                        if (row.Location.Right + 2 <= spec.Location.Left)
                        {
                            rowNo = i;
                            rows[i] = spec;
                            break;
                        }
                    }
                    if (rowNo == -1)
                    {
                        rows.Add(spec);
                        rowNo = rows.Count - 1;
                    }
                    spec.Row = rowNo;
                    // All rows share one height: the tallest label plus 4 pixels of spacing.
                    rowHeight = Math.Max(rowHeight, spec.Location.Height + 4);
                }
            }

            foreach (LabelSpec spec in sortedLabels)
            {
                // Labels are added to Children here as well as in Update, so a label that is not
                // yet a child is added before it is arranged.
                if (!Children.Contains(spec.Label))
                    Children.Add(spec.Label);
                // Row r starts at yOffset + r × rowHeight.
                spec.Location = new Rect(spec.Location.X, yOffset + spec.Row * rowHeight, spec.Location.Width, spec.Location.Height);
                spec.Label.Arrange(spec.Location);
            }

            // The trailing spacing of the last row is dropped: 2 rows of 16-pixel labels give 2 ×
            // 20 − 4 = 36, and no labels give −4.
            var labelsHeight = rows.Count*rowHeight - 4;
            return labelsHeight;
        }

        /// <summary>
        /// Rebuilds the label maps from ItemsSource. Labels are keyed by the start time of their
        /// entry or event, so existing labels are reused across updates and only labels that are no
        /// longer visible are removed. Of several items with the same start time, only the first gets a label.
        /// </summary>
        private void Update(bool clearFirst)
        {
            // Used when the source is replaced: every current label is removed and both maps are
            // emptied, so nothing is reused.
            if (clearFirst)
            {
                foreach (var elem in eventLabelMap.Values.Union(captionLabelMap.Values))
                {
                    if (Children.Contains(elem.Label))
                        Children.Remove(elem.Label);
                }
                eventLabelMap.Clear();
                captionLabelMap.Clear();
            }

            // The new maps are filled from scratch and swapped in at the end, so the old ones act
            // as the pool of labels to reuse or delete.
            var newEventLabelMap = new Dictionary<DateTime, LabelSpec>();
            var newCaptionLabelMap = new Dictionary<DateTime, LabelSpec>();

            if (TimeRange != null && !TimeRange.IsEmpty && ActualWidth > 0 && ItemsSource != null)
            {
                foreach (var entry in ItemsSource)
                {
                    // OnRender uses the same 8-pixel margin to decide whether an entry is drawn.
                    var x = CalculateXPos(entry.TimeRange.From, TimeRange, ActualWidth);
                    var xEnd = CalculateXPos(entry.TimeRange.To, TimeRange, ActualWidth);
                    if (xEnd > -8 && x < ActualWidth+8)
                    {
                        // An entry with a null Caption gets no caption label.
                        if (entry.Caption != null && !newCaptionLabelMap.ContainsKey(entry.TimeRange.From))
                        {
                            LabelSpec spec;
                            if (!captionLabelMap.TryGetValue(entry.TimeRange.From, out spec))
                            {
                                spec = new LabelSpec
                                {
                                    Label = new ContentControl
                                    {
                                        ContentTemplate = CaptionTemplate,
                                        Content = entry.Caption,
                                    }
                                };
                                Children.Add(spec.Label);
                            }
                            // The connector may sit anywhere across the entry's span;
                            // ArrangeLabels clamps the label into that span, and TryToKeepVisible
                            // lets it slide left from the right edge.
                            spec.MinConnectorLineX = x;
                            spec.MaxConnectorLineX = xEnd;
                            spec.TryToKeepVisible = true;
                            spec.Center = false;
                            newCaptionLabelMap.Add(entry.TimeRange.From, spec);
                        }
                        // over-time events are rendered separately
                        foreach (TimeSeriesDataPoint<Object> evt in entry.Events.DataPoints)
                        {
                            // An event with a null value gets no label; event labels are filtered
                            // only by their entry's span, not by their own position.
                            if (evt.Value != null && !newEventLabelMap.ContainsKey(evt.TimeRange.From))
                            {
                                LabelSpec spec;
                                if (!eventLabelMap.TryGetValue(evt.TimeRange.From, out spec))
                                {
                                    spec = new LabelSpec
                                    {
                                        Label = new ContentControl
                                        {
                                            ContentTemplate = EventTemplate,
                                            Content = evt.Value
                                        }
                                    };
                                    Children.Add(spec.Label);
                                }
                                ((ContentControl)spec.Label).Content = evt.Value;
                                // An event label is pinned to its event's start: min and max are
                                // equal, and Center puts the label's middle on that point.
                                spec.MinConnectorLineX = CalculateXPos(evt.TimeRange.From, TimeRange, ActualWidth);
                                spec.MaxConnectorLineX = spec.MinConnectorLineX;
                                spec.TryToKeepVisible = false;
                                spec.Center = true;
                                newEventLabelMap.Add(evt.TimeRange.From, spec);
                            }
                        }
                    }
                }
            }

            // LabelSpec has no equality override, so Union and Except compare by reference; a
            // reused label is in both sets and stays a child.
            var actualDisplayedLabels = from spec in newEventLabelMap.Values.Union(newCaptionLabelMap.Values)
                                        select spec.Label;
            var displayedLabels = from spec in eventLabelMap.Values.Union(captionLabelMap.Values)
                                  select spec.Label;
            // Labels found only in the old maps are removed from Children, including labels for
            // entries that moved out of view.
            var labelsToBeDeleted = displayedLabels.Except(actualDisplayedLabels);
            foreach (var elem in labelsToBeDeleted)
            {
                Children.Remove(elem);
            }

            eventLabelMap = newEventLabelMap;
            captionLabelMap = newCaptionLabelMap;
            // Arrange, not measure, is invalidated because the rows are worked out in
            // ArrangeOverride, which invalidates measure itself when the height changes.
            InvalidateArrange();            
        }

        /// <summary>
        /// Layout record for one label, kept in a map across updates; Update and ArrangeLabels fill
        /// its fields in turn.
        /// </summary>
        private class LabelSpec
        {
            public FrameworkElement Label;
            /// <summary>
            /// Rectangle in control coordinates; X is set in the first loop of ArrangeLabels, and Y
            /// once the row is known.
            /// </summary>
            public Rect Location;
            public int Row;
            /// <summary>
            /// Allowed range for the label's x, set by Update and used by ArrangeLabels to clamp
            /// the label position; connectors are drawn at the minimum.
            /// </summary>
            public double MinConnectorLineX;
            public double MaxConnectorLineX;
            /// <summary>
            /// When true, the label is centred on its x instead of starting there.
            /// </summary>
            public bool Center;
            public bool TryToKeepVisible;
        }
    }
}
