/*
 * Pairs a reference number with the kind of problem found for it. Both values are set once in the
 * constructor behind private setters, and LookupResponse gathers these in ReferenceNumberWarnings.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class RfReferenceNumberWarning
  {
    /// <summary>
    /// EnumMember without a Value serializes each member by its name, so renaming or removing a
    /// member changes the wire format on both sides.
    /// </summary>
    [DataContract]
    public enum RefNrWarningType
    {
      [EnumMember]
      RefNrAlreadyInVib,
      [EnumMember]
      RefNrNotFoundInRf,
      [EnumMember]
      NoMatchWithPatient,
      [EnumMember]
      PatientHasNoBirthDate,
      [EnumMember]
      FnrDnrMismatchBetweenFmRf,
      [EnumMember]
      PatientDobOnlyMatchOrDobOnlyMismatchFnrDnr,
      [EnumMember]
      PatientMultipleCombinations,
      [EnumMember]
      PatientMultipleCombinationsOnlyFnrDnrValidations,
      [EnumMember]
      HFMRefNumberClash,
      [EnumMember]
      RefNotFoundInHfm,
      [EnumMember]
      IdentitiesInVibAndLocalDbMatchSomeButNotAll,
      [EnumMember]
      IdentityMatchAndDateIdentityMatch,
      [EnumMember]
      IdentitiesInVibAndLocalDbMismatch,
      [EnumMember]
      DateNameMatchAndIdentMismatch
    }

    [DataMember]
    public string RefNr { get; private set; }

    [DataMember]
    public RefNrWarningType Type { get; private set; }

    public RfReferenceNumberWarning(string refNr, RefNrWarningType type)
    {
      RefNr = refNr;
      Type = type;
    }
  }
}
