/*
 * Holds a run of data points under an Id, together with the time range they cover, plus static
 * helpers to merge and trim collections of such sections. The public MergeSections keeps sections
 * whose Id appears only among the old or only among the new ones, after trimming them to the new
 * range. It joins the sections of each Id found in both through the private MergeSections, which
 * orders them by first point and keeps only points later than any already taken.
 * ConstrainDataToTimeRange trims every section and drops those left without points.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALMEBEX.Client.Components
{
	public class TimeSeriesSection<T>
	{
		public object Id { get; set; }
		public TimeRange TimeRange { get; set; }
		public bool HasDataPoints => DataPoints != null && DataPoints.Any();
		public IEnumerable<TimeSeriesDataPoint<T>> DataPoints { get; set; }

		public static List<TimeSeriesSection<T>> MergeSections(IEnumerable<TimeSeriesSection<T>> newSections, IEnumerable<TimeSeriesSection<T>> oldSections, TimeRange newTimeRange)
		{
			var mergedItems = new List<TimeSeriesSection<T>>();

			// Ids are compared with Equals; these are deferred queries, evaluated again each time
			// they are enumerated.
			var oldIds = oldSections.Select(item => item.Id).Distinct();
			var newIds = newSections.Select(item => item.Id).Distinct();

			var oldOnlyIds = oldIds.Where(item => !newIds.Contains(item));
			var newOnlyIds = newIds.Where(item => !oldIds.Contains(item));
			var commonIds = oldIds.Where(item => newIds.Contains(item));

			var uncommonOldSections = oldSections.Where(item => oldOnlyIds.Contains(item.Id)).Select(item => ForceSectionToBeInRange(item, newTimeRange));
			var uncommonNewSections = newSections.Where(item => newOnlyIds.Contains(item.Id)).Select(item => ForceSectionToBeInRange(item, newTimeRange));

			// Trimming returns null when no point falls in range, and such sections are dropped.
			mergedItems.AddRange(uncommonOldSections.Where(item => item != null));
			mergedItems.AddRange(uncommonNewSections.Where(item => item != null));

			// Sections sharing an Id are joined without being trimmed to newTimeRange; Union drops
			// a section object that appears in both lists.
			var commonOldAndNewSections = commonIds
				.Select(id => new { id, newSectionsWithMatchingId = newSections.Where(item => object.Equals(item.Id, id)) })
				.Select(a => new { a, oldSectionsWithMatchingId = oldSections.Where(item => object.Equals(item.Id, a.id)) })
				.Select(a => MergeSections(a.a.newSectionsWithMatchingId.Union(a.oldSectionsWithMatchingId)));

			mergedItems.AddRange(commonOldAndNewSections.Where(item => item != null));

			return mergedItems;
		}

		public static List<TimeSeriesSection<T>> ConstrainDataToTimeRange(IEnumerable<TimeSeriesSection<T>> data, TimeRange timeRange)
		{
			var filteredItems = new List<TimeSeriesSection<T>>();

			// OfType skips null entries; sections without points are dropped, including ones
			// returned unchanged.
			filteredItems.AddRange(data.OfType<TimeSeriesSection<T>>().Select(item => new { original = item, newItem = ForceSectionToBeInRange(item, timeRange) }).Where(a => a.newItem != null && a.newItem.HasDataPoints).Select(a => a.newItem));

			return filteredItems;
		}

		private static TimeSeriesSection<T> ForceSectionToBeInRange(TimeSeriesSection<T> section, TimeRange timeRange)
		{
			var desiredStart = timeRange.From;
			var desiredEnd = timeRange.From + timeRange.Duration;

			var currentStart = section.TimeRange.From;
			var currentEnd = section.TimeRange.From + section.TimeRange.Duration;

			// A section already inside the range, or one with no data points, is returned as the
			// same instance.
			if (currentStart < desiredStart || currentEnd > desiredEnd)
			{
				var newDataPoints = new List<TimeSeriesDataPoint<T>>();
				var firstPoint = DateTime.MinValue;
				var lastPoint = DateTime.MinValue;
				var anyPoints = false;

				if (section.HasDataPoints)
				{
					foreach (var dataPoint in section.DataPoints)
					{
						if (dataPoint.TimeRange.IntersectsWith(timeRange))
						{
							newDataPoints.Add(dataPoint);
							// DateTime.MinValue marks that no first point has been seen yet.
							firstPoint = firstPoint == DateTime.MinValue ? dataPoint.TimeRange.From : firstPoint;
							lastPoint = dataPoint.TimeRange.From;
							anyPoints = true;
						}
					}

					// The new range runs from the first kept point's start to the last kept
					// point's start; for example points at 10:00, 10:05 and 10:10 give From 10:00
					// and a duration of 10 minutes.
					return anyPoints
						? new TimeSeriesSection<T>
						{
							Id = section.Id,
							TimeRange =
								new TimeRange(firstPoint, lastPoint - firstPoint, false),
							DataPoints = newDataPoints
						} : null;
				}
			}

			return section;
		}

		private static TimeSeriesSection<T> MergeSections(IEnumerable<TimeSeriesSection<T>> sections)
		{
			// Sections without points are ignored; the rest are ordered by the start of their
			// first point.
			var orderedSections = sections.Where(item => item.HasDataPoints).OrderBy(item => item.DataPoints.First().TimeRange.From);
			var newDataPoints = new List<TimeSeriesDataPoint<T>>();
			var firstPoint = DateTime.MinValue;
			var lastPoint = DateTime.MinValue;
			var anyPoints = false;
			var mostRecentTimePoint = DateTime.MinValue;

			foreach (var section in orderedSections)
			{
				foreach (var dataPoint in section.DataPoints)
				{
					// Only points strictly later than the last accepted one are taken; for example
					// sections with points 1,2,3 and 2,3,4 merge to 1,2,3,4.
					if (dataPoint.TimeRange.From > mostRecentTimePoint)
					{
						newDataPoints.Add(dataPoint);

						firstPoint = firstPoint == DateTime.MinValue ? dataPoint.TimeRange.From : firstPoint;
						lastPoint = dataPoint.TimeRange.From;
						anyPoints = true;

						mostRecentTimePoint = dataPoint.TimeRange.From;
					}
				}
			}

			return anyPoints
				? new TimeSeriesSection<T>
				{
					Id = sections.First().Id,
					TimeRange =
						new TimeRange(firstPoint, lastPoint - firstPoint, false),
					DataPoints = newDataPoints
				}
				: null;
		}
	}
}
