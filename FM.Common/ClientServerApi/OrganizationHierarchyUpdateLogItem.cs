/*
 * Records one organization hierarchy update run. Identity fields have private setters and are
 * fixed at construction, while ProgressText and WasUpdateSuccessful can be updated as the run
 * proceeds.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class OrganizationHierarchyUpdateLogItem
  {
    [DataMember]
    public Guid Id { get; private set; }

    [DataMember]
    public Guid? OrganizationHierarchyId { get; private set; }

    [DataMember]
    public DateTime StartTime { get; private set; }

    [DataMember]
    public Guid UserId { get; private set; }

    [DataMember]
    public string ProgressText { get; set; }

    [DataMember]
    public bool IsAutomaticUpdate { get; private set; }

    [DataMember]
    public bool? WasUpdateSuccessful { get; set; }

    /// <summary>
    /// The hierarchy id comes last here although it is the second property, so positional callers
    /// must follow this parameter order; values are stored unchecked.
    /// </summary>
    public OrganizationHierarchyUpdateLogItem(Guid id, DateTime startTime, Guid userId, string progressText, bool isAutomaticUpdate, bool? wasUpdateSuccessful, Guid? organizationHierarchyId)
    {
      this.Id = id;
      this.StartTime = startTime;
      this.UserId = userId;
      this.ProgressText = progressText;
      this.IsAutomaticUpdate = isAutomaticUpdate;
      this.WasUpdateSuccessful = wasUpdateSuccessful;
      this.OrganizationHierarchyId = organizationHierarchyId;
    }
  }
}
