/*
 * A timeline row pairing a range and a caption with its own event series, which starts out empty.
 */
namespace VALMEBEX.Client.Components
{
    public class TimelineEntry
    {
        public TimeRange TimeRange { get; private set; }
        public object Caption { get; private set; }
        public TimeSeries<object> Events { get; private set; }

        public TimelineEntry(TimeRange timeRange, object caption)
        {
            TimeRange = timeRange;
            Caption = caption;
            Events = new TimeSeries<object>();
        }
    }
}
