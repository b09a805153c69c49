/*
 * Implements the free-text medication contract on the client as a pass-through. Each member wraps
 * the matching contract operation in a lambda and gives it to the inherited Execute helper,
 * returning the helper's result where there is one. No state is kept here, so this class puts no
 * order on the calls.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfFreeTextMedicationServiceProxy : WcfServiceProxy<IWcfFreeTextMedicationService>, IWcfFreeTextMedicationService
    {
        public WcfFreeTextMedicationServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        { }

        public Guid SaveFreeTextMedication(FreeTextMedicationData data)
        {
            return Execute(x => x.SaveFreeTextMedication(data));
        }

        public FreeTextMedication LoadFreeTextMedication(Guid freeTextMedicationId)
        {
            return Execute(x => x.LoadFreeTextMedication(freeTextMedicationId));
        }

        public void SetMedicationActive(Guid id, bool active)
        {
            Execute(x => x.SetMedicationActive(id, active));
        }

        public IList<FreeTextMedicationData> GetFreeTextMedicationByCriteria(AllTypesTemplateSearchCriteria criteria)
        {
            return Execute(x => x.GetFreeTextMedicationByCriteria(criteria));
        }

        public FreeTextMedicationData LoadFreeTextMedicationData(Guid id)
        {
            return Execute(x => x.LoadFreeTextMedicationData(id));
        }

        /// <summary>
        /// Argument order matters: source and then target are forwarded exactly as received, the
        /// same as in MoveFreeTextMedication.
        /// </summary>
        public void CopyFreeTextMedication(Guid source, Guid target)
        {
            Execute(x => x.CopyFreeTextMedication(source, target));
        }

        public void MoveFreeTextMedication(Guid source, Guid target)
        {
            Execute(x => x.MoveFreeTextMedication(source, target));
        }
    }
}
