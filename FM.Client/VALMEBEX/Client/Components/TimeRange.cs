using System;
using System.ComponentModel;

namespace VALMEBEX.Client.Components
{
    /// <summary>
    /// Instances never change after construction; operations return new ranges, and equality and
    /// hashing depend only on From and Duration.
    /// </summary>
    [ImmutableObject(true)]
    public class TimeRange : IEquatable<TimeRange>
    {
        /// <summary>
        /// Gets a new window from DateTime.MinValue to DateTime.MaxValue.
        /// </summary>
        public static TimeRange MaxValue => new TimeRange(DateTime.MinValue, DateTime.MaxValue);

        /// <summary>
        /// Gets a new window from DateTime.MinValue to DateTime.MinValue.
        /// </summary>
        public static TimeRange MinValue => new TimeRange(DateTime.MinValue);

        /// <summary>
        /// Gets the start of this interval.
        /// </summary>
        public DateTime From { get; private set; }

        /// <summary>
        /// Gets the end of this interval.
        /// </summary>
        public DateTime To => From + Duration;

        /// <summary>
        /// Gets the length of this interval represented by a System.TimeSpan value.
        /// </summary>
        public TimeSpan Duration { get; private set; }

        /// <summary>
        /// Gets whether this window should be alternated or not.
        /// </summary>
        public bool Alternate { get; private set; }

        /// <summary>
        /// Gets whether this interval is empty or not.
        /// </summary>
        public bool IsEmpty => Duration.TotalMilliseconds == 0 || From == DateTime.MinValue;

        /// <summary>
        /// Initializes a new instance of the TimeRange class to the specified
        /// System.DateTime value and duration.
        /// </summary>
        /// <param name="from">The date and time of the start of the interval</param>
        /// <param name="duration">The length of the interval</param>
        /// <param name="alternate">Indicates if the window should be alternated or not</param>
        public TimeRange(DateTime from, TimeSpan duration, bool alternate = false)
        {
            // Zero duration is allowed; it yields a single instant, which Contains still accepts
            // at From.
            if (duration.TotalMilliseconds < 0)
            {
                throw new ArgumentException(string.Format("Specified length '{0}' is less than zero.", duration), "duration");
            }

            From = from;
            Duration = duration;
            Alternate = alternate;
        }

        /// <summary>
        /// Initializes a new instance of the TimeRange class to the specified
        /// System.DateTime values.
        /// </summary>
        /// <param name="from">The date and time of the start of the interval</param>
        /// <param name="to">The date and time of the end of the interval</param>
        /// <param name="alternate">Indicates if the window should be alternated or not</param>
        public TimeRange(DateTime from, DateTime to, bool alternate = false)
            : this(from, to - from, alternate)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TimeRange class to the specified
        /// System.DateTime value.
        /// </summary>
        /// <param name="from">The date and time of the start and end of the interval</param>
        /// <param name="alternate">Indicates if the window should be alternated or not</param>
        public TimeRange(DateTime from, bool alternate = false)
            : this(from, TimeSpan.FromMilliseconds(0), alternate)
        {
        }

        /// <summary>
        /// Determines whether a System.DateTime value is in
        /// the range of this interval.
        /// </summary>
        /// <param name="dateTime">The System.DateTime value to test.</param>
        /// <returns>
        /// This method indicates whether the specified value
        /// is in the range of this instance.
        /// </returns>
        public bool Contains(DateTime dateTime)
        {
            // Both ends are inclusive.
            return dateTime >= From && dateTime <= To;
        }

        /// <summary>
        /// Computes the intersection of this interval with another interval.
        /// </summary>
        /// <param name="timeRange">An interval to intersect.</param>
        /// <returns>The intersection of this interval and the specified interval.</returns>
        public TimeRange IntersectWith(TimeRange timeRange)
        {
            TimeRange range;

            // Ranges that only touch share one instant, so their intersection has zero duration.
            if (IntersectsWith(timeRange))
            {
                var first = From > timeRange.From ? From : timeRange.From;
                var last = To < timeRange.To ? To : timeRange.To;
                range = new TimeRange(first, last);
            }
            else
            {
                // The no-overlap result starts at DateTime.MinValue and so reports IsEmpty.
                range = new TimeRange(DateTime.MinValue, TimeSpan.FromMilliseconds(0));
            }

            return range;
        }

        /// <summary>
        /// Determines whether this interval intersects with another interval.
        /// </summary>
        /// <param name="timeRange">The interval to test for an intersection.</param>
        /// <returns>True if the intervals intersect or False otherwise.</returns>
        public bool IntersectsWith(TimeRange timeRange)
        {
            return From <= timeRange.To && To >= timeRange.From;
        }

        /// <summary>
        /// Indicates whether the value of the current TimeRange object is
        /// equal to the value of a specified TimeRange object.
        /// </summary>
        /// <param name="other">
        /// A TimeRange object to compare to the current TimeRange object.
        /// </param>
        /// <returns>
        /// This method returns true if the value of the parameter is equal to
        /// the value of the current TimeRange; otherwise, false.
        /// </returns>
        public bool Equals(TimeRange other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Alternate is left out, so ranges that differ only in it compare equal and hash
            // alike.
            return other.From.Equals(From) && other.Duration.Equals(Duration);
        }

        /// <summary>
        /// Indicates whether the specified System.Object is a TimeRange object
        /// and whether it is equal to this instance.
        /// </summary>
        /// <param name="obj">An System.Object to compare to this instance.</param>
        /// <returns>
        /// This method returns true if the value of the parameter is an instance
        /// of TimeRange and is equal to the value of this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check keeps equality symmetric if subclasses are ever compared.
            if (obj.GetType() != typeof(TimeRange)) return false;
            return Equals((TimeRange)obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A hash code for the current TimeRange.</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                return (From.GetHashCode() * 397) ^ Duration.GetHashCode();
            }
        }

        /// <summary>
        /// Indicates whether the value of a specified TimeRange object
        /// is equal to the value of another specified TimeRange object.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// true if the left parameter has the same value as the right parameter; otherwise, false.
        /// </returns>
        public static bool operator == (TimeRange left, TimeRange right)
        {
            // Calls object.Equals, which handles null on either side before reaching the typed
            // Equals.
            return Equals(left, right);
        }

        /// <summary>
        /// Indicates whether the value of a specified TimeRange object
        /// is not equal to the value of another specified TimeRange object.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns>
        /// true if the left parameter has a different value from the value of
        /// the right parameter; otherwise, false.
        /// </returns>
        public static bool operator != (TimeRange left, TimeRange right)
        {
            return !Equals(left, right);
        }
    }
}
