/*
 * Describes one vertical marker on a timeline. Id, caption, time, tooltip and kind are given at
 * construction. Selection, drawing rectangles, XOffset and kind can be changed afterwards by
 * layout or selection code.
 */
using System;
using System.Windows;

namespace VALMEBEX.Client.Components
{
    public class TimelineVerticalIndicator
    {
        public Guid Id { get; private set; }
        public string Caption { get; private set; }
        public DateTime Time { get; private set; }
        public string Tooltip { get; private set; }
        public bool IsSelected { get; set; }
        public Rect TopRectangle { get; set; }
        public Rect BottomRectangle { get; set; }
        public double XOffset { get; set; }
        public IndicatorType VerticalIndicatorType { get; set; }

        public TimelineVerticalIndicator(Guid id, string caption, DateTime time, string tooltip, IndicatorType indicatorType)
        {
            Id = id;
            Time = time;
            Tooltip = tooltip;
            Caption = caption;
            VerticalIndicatorType = indicatorType;
        }

        /// <summary>
        /// These are the kinds of event a marker can stand for, carried on each instance as
        /// VerticalIndicatorType.
        /// </summary>
        public enum IndicatorType
        {
            PreliminaryAdmission,
            Admission,
            Discharge,
            Printout,
            Other,
            AfterChange
        }
    }
}
