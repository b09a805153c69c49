/*
 * Attached properties give any UIElement a visible time window (TimeRange), bounds for it, a
 * minimum zoom span and horizontal pixel padding. The first change of TimeRange on an element
 * creates a NavigationHandler for it. That handler turns Ctrl+wheel, left-button drags and touch
 * pan or pinch into new TimeRange values written back to the element. Hovering sets
 * HighlightedDateTime. Each handler maps pointer X to time linearly: From plus Duration scaled by
 * (X minus LeftPadding) over (ActualWidth minus both paddings).
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace VALMEBEX.Client.Components
{
    public class TimelineNavigation
    {
        /// <summary>
        /// Only this property has a change callback. An element therefore reacts to no input until
        /// its TimeRange is changed at least once.
        /// </summary>
        public static readonly DependencyProperty TimeRangeProperty = DependencyProperty.RegisterAttached(
          "TimeRange", typeof(TimeRange), typeof(TimelineNavigation), new PropertyMetadata(TimeRangeChanged));

        public static void SetTimeRange(UIElement element, TimeRange value) 
        {
            element.SetValue(TimeRangeProperty, value);
        }
    
        public static TimeRange GetTimeRange(UIElement element)
        {
            return (TimeRange) element.GetValue(TimeRangeProperty);
        }

        /// <summary>
        /// MinDateTime and MaxDateTime bound where dragging, the wheel and pinching may place the
        /// window. Their defaults cover the whole DateTime range.
        /// </summary>
        public static readonly DependencyProperty MinDateTimeProperty = DependencyProperty.RegisterAttached(
            "MinDateTime", typeof (DateTime), typeof (TimelineNavigation), new PropertyMetadata(DateTime.MinValue));

        public static void SetMinDateTime(UIElement element, DateTime value)
        {
            element.SetValue(MinDateTimeProperty, value);
        }

        public static DateTime GetMinDateTime(UIElement element)
        {
            return (DateTime) element.GetValue(MinDateTimeProperty);
        }

        public static readonly DependencyProperty MaxDateTimeProperty = DependencyProperty.RegisterAttached(
            "MaxDateTime", typeof (DateTime), typeof (TimelineNavigation), new PropertyMetadata(DateTime.MaxValue));

        public static void SetMaxDateTime(UIElement element, DateTime value)
        {
            element.SetValue(MaxDateTimeProperty, value);
        }

        public static DateTime GetMaxDateTime(UIElement element)
        {
            return (DateTime) element.GetValue(MaxDateTimeProperty);
        }
        
        /// <summary>
        /// Despite its name, this is the shortest Duration the wheel's positive-delta step and a
        /// pinch will produce. The default is one day.
        /// </summary>
        public static readonly DependencyProperty MaxZoomLevelProperty = DependencyProperty.RegisterAttached(
            "MaxZoomLevel", typeof (TimeSpan), typeof (TimelineNavigation), new PropertyMetadata(TimeSpan.FromDays(1.0)));

        public static void SetMaxZoomLevel(UIElement element, TimeSpan value)
        {
            element.SetValue(MaxZoomLevelProperty, value);
        }

        public static TimeSpan GetMaxZoomLevel(UIElement element)
        {
            return (TimeSpan) element.GetValue(MaxZoomLevelProperty);
        }

        /// <summary>
        /// These are pixels at each side of the element that the time-to-X mapping excludes.
        /// </summary>
        private static readonly DependencyProperty LeftPaddingProperty = DependencyProperty.RegisterAttached(
            "LeftPadding", typeof (double), typeof (TimelineNavigation), new PropertyMetadata(0.0));

        public static void SetLeftPadding(UIElement element, double value)
        {
            element.SetValue(LeftPaddingProperty, value);
        }

        public static double GetLeftPadding(UIElement element)
        {
            return (double) element.GetValue(LeftPaddingProperty);
        }

        private static readonly DependencyProperty RightPaddingProperty = DependencyProperty.RegisterAttached(
            "RightPadding", typeof (double), typeof (TimelineNavigation), new PropertyMetadata(0.0));

        public static void SetRightPadding(UIElement element, double value)
        {
            element.SetValue(RightPaddingProperty, value);
        }

        public static double GetRightPadding(UIElement element)
        {
            return (double) element.GetValue(RightPaddingProperty);
        }

        /// <summary>
        /// This private slot stores the handler, so each element ends up with exactly one set of
        /// event subscriptions.
        /// </summary>
        private static readonly DependencyProperty NavigationHandlerProperty = DependencyProperty.RegisterAttached(
            "NavigationHandler", typeof (NavigationHandler), typeof (TimelineNavigation), new PropertyMetadata());

        /// <summary>
        /// The callback also fires for every TimeRange the handler itself writes. The null check
        /// stops those calls from subscribing again.
        /// </summary>
        private static void TimeRangeChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var navigationHandler = (NavigationHandler) o.GetValue(NavigationHandlerProperty);

            if (navigationHandler == null)
            {
                // The cast throws if TimeRange is set on a DependencyObject that is not a
                // UIElement.
                navigationHandler = new NavigationHandler((UIElement)o);
                o.SetValue(NavigationHandlerProperty, navigationHandler);
            }
        }

        /// <summary>
        /// DateTime.MinValue means nothing is highlighted. That value is written on mouse leave and
        /// throughout a drag.
        /// </summary>
        public static DependencyProperty HighlightedDateTimeProperty = DependencyProperty.RegisterAttached(
            "HighlightedDateTime", typeof (DateTime), typeof (TimelineNavigation), new PropertyMetadata(DateTime.MinValue));

        public static void SetHighlightedDateTime(UIElement element, DateTime value)
        {
            element.SetValue(HighlightedDateTimeProperty, value);
        }

        public static DateTime GetHighlightedDateTime(UIElement element)
        {
            return (DateTime) element.GetValue(HighlightedDateTimeProperty);
        }

        private class NavigationHandler
        {
            /// <summary>
            /// DateTime.MinValue means no drag is in progress. During a drag this holds the instant
            /// that was grabbed.
            /// </summary>
            private DateTime trackingDateTime = DateTime.MinValue;

            public NavigationHandler(UIElement element)
            {
                // Hit testing and manipulation must be switched on, or the mouse and touch events
                // below are never raised for the element.
                element.IsHitTestVisible = true;
                element.IsManipulationEnabled = true;
                element.ManipulationStarting += OnManipulationStarting;
                element.ManipulationDelta += OnManipulationDelta;
                element.ManipulationInertiaStarting += OnManipulationInertiaStarting;
                element.MouseMove += OnMouseMove;
                element.PreviewMouseWheel += OnMouseWheel;
                element.MouseLeave += OnMouseLeave;
            }

            private void OnMouseLeave(object sender, MouseEventArgs e)
            {
                var fe = sender as FrameworkElement;

                if (fe != null)
                {
                    // The drag state is reset, so pressing the button after re-entering starts a
                    // new grab instead of continuing the old one.
                    trackingDateTime = DateTime.MinValue;
                    fe.SetValue(HighlightedDateTimeProperty, DateTime.MinValue);
                }
            }

            private void OnMouseWheel(object sender, MouseWheelEventArgs e)
            {
                var ctrlIsHeldDown = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl);
                // Without Ctrl the wheel event stays unhandled and reaches other handlers.
                if (ctrlIsHeldDown)
                {
                    var fe = sender as FrameworkElement;

                    if (fe != null)
                    {
                        var timeWindow = GetTimeRange(fe);
                        var leftPadding = GetLeftPadding(fe);
                        var rightPadding = GetRightPadding(fe);
                        var feWidth = fe.ActualWidth - leftPadding - rightPadding;
                        var position = e.GetPosition(fe);
                        var posX = position.X - leftPadding;
                        // A pointer over the left padding is ignored.
                        if (posX >= 0)
                        {
                            // For example, with From at day 0, Duration of 10 days, a usable width
                            // of 600 and posX of 150, the cursor time is day 2.5.
                            var cusorAt = timeWindow.From + TimeSpan.FromMilliseconds((timeWindow.Duration.TotalMilliseconds * posX) / feWidth);

                            var zoomOut = e.Delta > 0;
                            var zoomIn = e.Delta < 0;

                            var newFromTime = timeWindow.From;
                            var newDuration = timeWindow.Duration;

                            // A positive delta divides the spans on both sides of the cursor by
                            // 1.1. This narrows the window while the cursor time stays at the same
                            // fraction. In the example, 2.5 and 7.5 days become about 2.27 and
                            // 6.82 days, for roughly 9.09 days in total.
                            if (zoomOut)
                            {
                                var maxZoomLevel = GetMaxZoomLevel(fe);
                                var left = TimeSpan.FromMilliseconds((cusorAt - timeWindow.From).TotalMilliseconds / 1.1);
                                var right = TimeSpan.FromMilliseconds((timeWindow.From + timeWindow.Duration - cusorAt).TotalMilliseconds / 1.1);

                                newFromTime = cusorAt - left;
                                newDuration  = left + right;

                                // Below MaxZoomLevel the duration is set to exactly that minimum,
                                // and the cursor keeps its fraction. At 25% with one day, From
                                // becomes six hours before the cursor.
                                if (newDuration < maxZoomLevel)
                                {
                                    // Too much zoom
                                    newDuration = maxZoomLevel;
                                    var ratio = (left.TotalMilliseconds / (left + right).TotalMilliseconds);
                                    newFromTime = cusorAt - TimeSpan.FromMilliseconds(newDuration.TotalMilliseconds * ratio);
                                }
                            }
                            else if (zoomIn)
                            {
                                var maxDateTime = GetMaxDateTime(fe);
                                var minDateTime = GetMinDateTime(fe);

                                // A negative delta multiplies both sides by 1.1 instead, widening
                                // the window around the cursor.
                                var left = TimeSpan.FromMilliseconds((cusorAt - timeWindow.From).TotalMilliseconds * 1.1);
                                var right = TimeSpan.FromMilliseconds((timeWindow.From + timeWindow.Duration - cusorAt).TotalMilliseconds * 1.1);
                                // Capping each side keeps cursor minus left and cursor plus right
                                // inside DateTime's range, which stops the later arithmetic from
                                // throwing.
                                if (left > cusorAt - DateTime.MinValue)
                                {
                                    left = cusorAt - DateTime.MinValue;
                                }
                                if (right > DateTime.MaxValue - cusorAt)
                                {
                                    right = DateTime.MaxValue - cusorAt;
                                }

                                newFromTime = cusorAt - left;
                                newDuration = left + right;

                                // The window is shifted to fit between MinDateTime and
                                // MaxDateTime. If it is wider than that span, it becomes exactly
                                // that span.
                                if (newFromTime < minDateTime)
                                {
                                    newFromTime = minDateTime;
                                }
                                if (newFromTime + newDuration > maxDateTime)
                                {
                                    newFromTime = maxDateTime - newDuration;

                                    // Neither this will work
                                    if (newFromTime < minDateTime)
                                    {
                                        newFromTime = minDateTime;
                                        newDuration = maxDateTime - minDateTime;
                                    }
                                }
                            }

                            // Assigning the new value calls TimeRangeChanged again, which finds
                            // the existing handler and does nothing.
                            SetTimeRange(fe, new TimeRange(newFromTime, newDuration));

                            // Marking the preview event handled keeps the bubbling wheel event
                            // from reaching, and scrolling, an enclosing element.
                            e.Handled = true;
                        }
                    }
                }
            }

            private void OnMouseMove(object sender, MouseEventArgs e)
            {
                var fe = sender as FrameworkElement;

                if (fe != null)
                {
                    var minDateTime = GetMinDateTime(fe);
                    var maxDateTime = GetMaxDateTime(fe);
                    var timeWindow = GetTimeRange(fe);
                    var leftPadding = GetLeftPadding(fe);
                    var rightPadding = GetRightPadding(fe);
                    var feWidth = fe.ActualWidth - leftPadding - rightPadding;
                    var position = e.GetPosition(fe);
                    var posX = position.X - leftPadding;
                    // The cursor time is computed from the window as it was before this move, for
                    // both branches below.
                    var cursorAt = timeWindow.From + TimeSpan.FromMilliseconds((timeWindow.Duration.TotalMilliseconds * posX) / feWidth);

                    if (e.LeftButton == MouseButtonState.Pressed)
                    {
                        if (trackingDateTime == DateTime.MinValue)
                        {
                            // On the first move with the button down, the grabbed instant is the
                            // current cursor time, so the delta is zero.
                            trackingDateTime = cursorAt;
                        }
                        var deltaTime = cursorAt - trackingDateTime;
                        var newFrom = timeWindow.From - deltaTime;
                        // This works out to the grabbed instant again, so the window slides to
                        // keep it under the pointer. For example, grab at 10:30 in a 10:00 to
                        // 11:00 window 600 px wide at posX 300. At posX 360 the cursor reads
                        // 10:36, so From becomes 9:54, and 9:54 plus 36 minutes is 10:30.
                        trackingDateTime = newFrom + TimeSpan.FromMilliseconds((timeWindow.Duration.TotalMilliseconds * posX) / feWidth);

                        // Clamping happens after tracking is updated, and the duration is kept. A
                        // window longer than MaxDateTime minus MinDateTime ends up starting before
                        // MinDateTime.
                        if (newFrom < minDateTime)
                        {
                            newFrom = minDateTime;
                        }
                        if (newFrom + timeWindow.Duration > maxDateTime)
                        {
                            newFrom = maxDateTime - timeWindow.Duration;
                        }
                        var newTimeWindow = new TimeRange(newFrom, timeWindow.Duration);

                        SetTimeRange(fe, newTimeWindow);
                        // No highlight is shown while dragging.
                        fe.SetValue(HighlightedDateTimeProperty, DateTime.MinValue);
                    }
                    else
                    {
                        // Any move with the button released ends the drag and highlights the time
                        // under the pointer.
                        trackingDateTime = DateTime.MinValue;
                        fe.SetValue(HighlightedDateTimeProperty, cursorAt);
                    }
                }
            }

            private void OnManipulationStarting(object sender, ManipulationStartingEventArgs e)
            {
                // Asking for all modes makes both translation and scale arrive in the delta
                // events.
                e.Mode = ManipulationModes.All;
                e.Handled = true;
            }

            private void OnManipulationDelta(object sender, ManipulationDeltaEventArgs e)
            {
                var fe = sender as FrameworkElement;

                if (fe != null)
                {
                    var timeWindow = GetTimeRange(fe);
                    var leftPadding = GetLeftPadding(fe);
                    var rightPadding = GetRightPadding(fe);
                    var feWidth = fe.ActualWidth - leftPadding - rightPadding;

                    // Manipulations whose origin lies in the left padding are ignored.
                    if (e.ManipulationOrigin.X > leftPadding)
                    {
                        var from = timeWindow.From;
                        var duration = timeWindow.Duration;
                        // The horizontal translation is converted to time at the current scale. A
                        // positive X moves From earlier, so the content follows the finger.
                        var timeDelta = TimeSpan.FromMilliseconds((e.DeltaManipulation.Translation.X / feWidth) * duration.TotalMilliseconds);
                        var newFrom = from - timeDelta;
                        var newDuration = duration;
                        var minDateTime = GetMinDateTime(fe);
                        var maxDateTime = GetMaxDateTime(fe);
                        var maxZoomLevel = GetMaxZoomLevel(fe);

                        // A scale other than 1 zooms around the manipulation origin. Each side of
                        // the origin is divided by the scale, so a scale of 2 halves both sides.
                        if (e.DeltaManipulation.Scale.X != 1)
                        {
                            var scaleX = e.ManipulationOrigin.X - leftPadding;
                            var widthPartLeft = TimeSpan.FromMilliseconds((scaleX / feWidth) * duration.TotalMilliseconds);
                            var widthPartRight = duration - widthPartLeft;
                            // The origin time is based on the already translated From, so a pan
                            // and a pinch in the same delta combine.
                            var prevOriginTime = newFrom + widthPartLeft;
                            var newDurationLeft = TimeSpan.FromMilliseconds(widthPartLeft.TotalMilliseconds / e.DeltaManipulation.Scale.X);
                            var newDurationRight = TimeSpan.FromMilliseconds(widthPartRight.TotalMilliseconds / e.DeltaManipulation.Scale.X);
                            // The duration is raised to MaxZoomLevel, and the origin keeps its
                            // fractional position.
                            if (newDurationLeft + newDurationRight < maxZoomLevel)
                            {
                                // Too much zoom, adapt the paramters now
                                var ratio = (newDurationLeft.TotalMilliseconds / (newDurationLeft + newDurationRight).TotalMilliseconds);
                                newDurationLeft = TimeSpan.FromMilliseconds(ratio * maxZoomLevel.TotalMilliseconds);
                                newDurationRight = maxZoomLevel - newDurationLeft;
                            }
                            newFrom = prevOriginTime - newDurationLeft;
                            newDuration = newDurationLeft + newDurationRight;

                            // Recheck duration
                            if (newDuration > (maxDateTime - minDateTime))
                            {
                                newDuration = maxDateTime - minDateTime;
                            }
                        }

                        if (newFrom < minDateTime)
                        {
                            newFrom = minDateTime;
                            // Boundary feedback is reported only for pure pans, letting WPF show
                            // the over-pan effect when the window hits a bound.
                            if (e.DeltaManipulation.Scale.X == 1)
                            {
                                e.ReportBoundaryFeedback(e.DeltaManipulation);
                            }
                        }
                        if (newFrom + newDuration > maxDateTime)
                        {
                            newFrom = maxDateTime - newDuration;
                            if (newFrom < minDateTime)
                            {
                                // If the window still does not fit, it starts at MinDateTime.
                                newFrom = minDateTime;
                            }
                            if (e.DeltaManipulation.Scale.X == 1)
                            {
                                e.ReportBoundaryFeedback(e.DeltaManipulation);
                            }
                        }

                        SetTimeRange(fe, new TimeRange(newFrom, newDuration));
                        e.Handled = true;
                    }
                }
            }

            private void OnManipulationInertiaStarting(object sender, ManipulationInertiaStartingEventArgs e)
            {
                // Inertia continues the pan and pinch from the release velocities and slows them
                // at fixed rates. The resulting delta events go through OnManipulationDelta with
                // the same clamping.
                e.TranslationBehavior = new InertiaTranslationBehavior
                {
                    InitialVelocity = e.InitialVelocities.LinearVelocity,
                    DesiredDeceleration = 0.0048
                };
                e.ExpansionBehavior = new InertiaExpansionBehavior
                {
                    InitialVelocity = e.InitialVelocities.ExpansionVelocity,
                    DesiredDeceleration = 9.600000000000001
                };

                e.Handled = true;
            }
        }
    }
}
