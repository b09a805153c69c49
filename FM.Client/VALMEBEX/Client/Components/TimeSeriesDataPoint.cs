/*
 * One value of type T tied to a TimeRange. Two points are equal when both their ranges and their
 * values are equal.
 */
using System;

namespace VALMEBEX.Client.Components
{
    public class TimeSeriesDataPoint<T> : IEquatable<TimeSeriesDataPoint<T>>
    {
        public TimeRange TimeRange { get; set; }
        public T Value { get; set; }

        public bool Equals(TimeSeriesDataPoint<T> other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // TimeRange equality compares only From and Duration, so ranges that differ only in
            // Alternate still match. Two null values count as equal.
            return Equals(other.TimeRange, TimeRange) && Equals(other.Value, Value);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type check means an instance of a derived type never equals a base
            // instance.
            if (obj.GetType() != typeof(TimeSeriesDataPoint<T>)) return false;
            return Equals((TimeSeriesDataPoint<T>)obj);
        }

        /// <summary>
        /// Both properties are settable and both feed the hash, so they must not change while the
        /// point is in a hash-based collection.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((TimeRange != null ? TimeRange.GetHashCode() : 0) * 397) ^ (Value != null ? Value.GetHashCode() : 0);
            }
        }
        
        public static bool operator == (TimeSeriesDataPoint<T> left, TimeSeriesDataPoint<T> right)
        {
            return Equals(left, right);
        }

        public static bool operator != (TimeSeriesDataPoint<T> left, TimeSeriesDataPoint<T> right)
        {
            return !Equals(left, right);
        }
    }
}
