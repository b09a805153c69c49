/*
 * Exposes free-text medication operations through the client-server contract by forwarding each
 * call to one of two injected collaborators. Saving, loading, searching and loading data go to the
 * handler, while setting the active flag, copying and moving go straight to the repository. No
 * method adds logic of its own, so results and exceptions reach the caller unchanged.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.Medication;
using FM.Core.Repositories;

namespace FM.Core.AppServer
{
  public class WcfFreeTextMedicationService : IWcfFreeTextMedicationService
  {
    private readonly IFreeTextMedicationHandler handler;
    private readonly IFreeTextMedicationRepository repository;

    public WcfFreeTextMedicationService(IFreeTextMedicationHandler handler, IFreeTextMedicationRepository repository)
    {
      this.handler = handler;
      this.repository = repository;
    }

    public Guid SaveFreeTextMedication(FreeTextMedicationData data)
    {
      return handler.SaveFreeTextMedication(data);
    }

    public FreeTextMedication LoadFreeTextMedication(Guid freeTextMedicationId)
    {
      return handler.LoadFreeTextMedication(freeTextMedicationId);
    }

    /// <summary>
    /// Goes to the repository directly rather than through the handler.
    /// </summary>
    public void SetMedicationActive(Guid id, bool active)
    {
      repository.SetMedicationActive(id, active);
    }

    public IList<FreeTextMedicationData> GetFreeTextMedicationByCriteria(AllTypesTemplateSearchCriteria criteria)
    {
      return handler.GetFreeTextMedicationByCriteria(criteria);
    }

    public FreeTextMedicationData LoadFreeTextMedicationData(Guid id)
    {
      return handler.LoadFreeTextMedicationData(id);
    }

    /// <summary>
    /// Source comes first and target second, passed to the repository unchanged; swapping the
    /// arguments reverses the copy.
    /// </summary>
    public void CopyFreeTextMedication(Guid source, Guid target)
    {
      repository.CopyFreeTextMedication(source, target);
    }
    
    public void MoveFreeTextMedication(Guid source, Guid target)
    {
      repository.MoveFreeTextMedication(source, target);
    }
  }
}
