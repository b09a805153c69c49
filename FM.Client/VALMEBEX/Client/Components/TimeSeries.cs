/*
 * Holds a time series as a sequence of sections and notifies listeners whenever that sequence is
 * replaced. Clear, ClearSectionsWithId, ClearSectionsWithNoDataPoints and AddSectionsAndTrim each
 * build a new section sequence, assign it to Sections and then raise DataChanged. DataPoints is
 * computed on each read from the current sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALMEBEX.Client.Components
{
    public class TimeSeries<T>
    {
        public IEnumerable<TimeSeriesSection<T>> Sections { get; private set; }

        public IEnumerable<TimeSeriesDataPoint<T>> DataPoints
        {
            get
            {
                // Sections without data points are skipped, and the rest are flattened in section
                // order. The query is lazy, so it runs only when the result is enumerated.
                return Sections.Where(section => section.HasDataPoints).Select(section => section.DataPoints).SelectMany(x => x);
            }
        }

        public event EventHandler DataChanged;

        public TimeSeries()
            : this(new List<TimeSeriesSection<T>>())
        {
        }

        public TimeSeries(IEnumerable<TimeSeriesSection<T>> sections)
        {
            Sections = sections;
        }

        public void Clear()
        {
            // A new empty list is assigned rather than the existing one being cleared, so a
            // sequence read from Sections earlier keeps its contents.
            Sections = new List<TimeSeriesSection<T>>();

            RaiseDataChanged();
        }

        public void ClearSectionsWithId(object id)
        {
            // Ids compare with object.Equals, so boxed values or different string instances with
            // the same content are removed as well.
            Sections = Sections.Where(item => !object.Equals(item.Id, id)).ToList();

            RaiseDataChanged();
        }

        public void ClearSectionsWithNoDataPoints()
        {
            Sections = Sections.Where(item => item.HasDataPoints).ToList();

            RaiseDataChanged();
        }

        public void AddSectionsAndTrim(IEnumerable<TimeSeriesSection<T>> sections, TimeRange timeRange)
        {
            // Whatever MergeSections returns becomes the new Sections. The incoming sections are
            // passed first and the current ones second.
            Sections = TimeSeriesSection<T>.MergeSections(sections, Sections, timeRange);

            RaiseDataChanged();
        }

        protected virtual void OnTimeRangeChanged()
        {
        }

        protected void RaiseDataChanged()
        {
            // With no subscribers the event is simply not raised. The sender is always this
            // series.
            if (DataChanged != null)
            {
                DataChanged(this, new EventArgs());
            }
        }
    }
}
