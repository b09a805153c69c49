/*
 * Maps a sliced time range onto a viewport's pixel width, scaling each millisecond offset or
 * length by viewPortWidth divided by the range's total duration.
 */
using System;
using System.Collections.Generic;

namespace VALMEBEX.Client.Components
{
	public class SlicedRange
	{
		public double SliceStart { get; private set; }
		public IList<double> Slices { get; private set; }
		public SlicedDateTimeRange DateTimeRange { get; private set; }

		public static SlicedRange CreateFromDateTimeRange(SlicedDateTimeRange sdtr, double viewPortWidth)
		{
			double durationMS = sdtr.TimeRange.Duration.TotalMilliseconds;
			var sr = new SlicedRange
			{
				Slices = new List<double>(sdtr.Slices.Count),
				SliceStart = ((sdtr.SliceStart - sdtr.TimeRange.From).TotalMilliseconds) / durationMS * viewPortWidth,
				DateTimeRange = sdtr
			};
			foreach (TimeSpan slice in sdtr.Slices)
			{
				// Each slice is a TimeSpan length scaled by the same ratio, e.g. a 2500 ms slice
				// in a 10000 ms range at width 800 becomes 200.
				sr.Slices.Add(slice.TotalMilliseconds / durationMS * viewPortWidth);
			}
			return sr;
		}
	}
}
