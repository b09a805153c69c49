/*
 * Records one update run. Identity and kind fields are fixed at construction through private
 * setters, while FestUpdateTime, ProgressText and WasUpdateSuccessful stay publicly settable so
 * the run's progress and outcome can be written later.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class FestUpdateLogItem
  {
    [DataMember]
    public Guid Id { get; private set; }

    [DataMember]
    public DateTime StartTime { get; private set; }

    [DataMember]
    public Guid UserId { get; private set; }

    [DataMember]
    public DateTime? FestUpdateTime { get; set; }

    [DataMember]
    public string ProgressText { get; set; }

    [DataMember]
    public bool IsIncrementalUpdate { get; private set; }

    [DataMember]
    public bool IsAutomaticUpdate { get; private set; }

    [DataMember]
    public bool? WasUpdateSuccessful { get; set; }

    /// <summary>
    /// All eight values are stored as given, with no checks; the private setters are still filled
    /// on deserialization because DataMember sits on the properties.
    /// </summary>
    public FestUpdateLogItem(
      Guid id, 
      DateTime startTime, 
      Guid userId, 
      DateTime? festUpdateTime, 
      string progressText, 
      bool isIncrementalUpdate, 
      bool isAutomaticUpdate, 
      bool? wasUpdateSuccessful)
    {
      this.Id = id;
      this.StartTime = startTime;
      this.UserId = userId;
      this.FestUpdateTime = festUpdateTime;
      this.ProgressText = progressText;
      this.IsIncrementalUpdate = isIncrementalUpdate;
      this.IsAutomaticUpdate = isAutomaticUpdate;
      this.WasUpdateSuccessful = wasUpdateSuccessful;
    }
  }
}
