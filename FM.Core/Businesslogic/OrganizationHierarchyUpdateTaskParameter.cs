using System;

namespace FM.Core.Businesslogic.OrganizationHierarchyUpdates
{
	/// <summary>
	/// Input for one organization hierarchy update run, handed to the task manager (like FestUpdateTaskParameter):
	/// who runs it, whether the schedule started it, and the RSH id of the institution whose tree is updated.
	/// </summary>
	public class OrganizationHierarchyUpdateTaskParameter
	{
		public Guid UserId { get; set; }
		public bool IsAutomaticUpdate { get; set; }
		public string ReshIdOfRootNode { get; set; }
	}
}
