/*
 * Returns the LIB items together with paired LIB and VIB medication entries and a text to
 * highlight; nothing is computed here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class SybevelOutput
  {
    [DataMember]
    public IList<LibItemInfo> Lib { get; set; }

    /// <summary>
    /// Item1 represents LIB, Item2 represents VIB
    /// </summary>
    [DataMember]
    public IList<Tuple<SybevelMedicationItem, SybevelMedicationItem>> Matches { get; set; }

    [DataMember]
    public string HighlightedMedicationText { get; set; }
  }
}
