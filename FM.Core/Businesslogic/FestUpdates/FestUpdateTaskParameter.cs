/*
 * Tells the update task who started it, and whether the run is incremental or automatic.
 */
using System;

namespace FM.Core.Businesslogic.FestUpdates
{
	public class FestUpdateTaskParameter
	{
		public Guid UserId { get; set; }
		public bool IsIncrementalUpdate { get; set; }
		public bool IsAutomaticUpdate { get; set; }
	}
}
