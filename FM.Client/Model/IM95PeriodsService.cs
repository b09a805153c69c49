/*
 * Client-side contract for M95 periods configuration and patient consent lookups. Every member
 * except SaveConfiguration is scoped by an institution id.
 */
using VALMEBEX.Common.DataModel;
namespace FM.Client.Model
{
  using FM.Common.ClientServerApi;
  using FM.Common.DataModel;
  using System;
  using System.Collections.Generic;

  public interface IM95PeriodsService
  {
    void SaveConfiguration(M95PeriodsConfiguration configuration);

    M95PeriodsConfiguration LoadConfiguration(Guid institutionId);

    IList<ConsentGivenBy> LoadAllCodesForConsentGivenBy(Guid institutionId);

    /// <summary>
    /// The nullable result lets an implementation return no answer as well as true or false.
    /// </summary>
    bool? GetPatientsConsentToQueryRf(Guid patientId, Guid institutionId);

    PatientConsentInfo GetLatestPatientConsentInfo(Guid patientId, Guid institutionId, bool onlyNotExpired);
  }
}
