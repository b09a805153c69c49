/*
 * Loads a patient's favourite delivery agents in two queries. The first ranks agent ids by the
 * latest prescription version that named them, the second fetches those agents, and their ranked
 * order is then restored.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;

    public partial class DeliveryAgentRepository
    {
        /// <summary>
        /// The patient's favourite delivery agents: those the patient's prescriptions have named, the most
        /// recently named first, bandagists left out unless asked for.
        /// </summary>
        public IEnumerable<IDeliveryAgent> LoadFavorites(Guid patientId, bool excludeBandagist = true)
        {
            var db = dataContextProvider.GetNewDataContext();
            // The inner joins drop versions with no delivery agent and prescriptions with no
            // treatment. For example, agent A named on days 1 and 5 and agent B named on day 3
            // rank A (5) before B (3).
            var agentIds = (from version in db.PrescriptionVersionEntities
                            join prescription in db.PrescriptionEntities on version.PrescriptionId equals prescription.Id
                            join treatment in db.TreatmentEntities on prescription.TreatmentId equals (Guid?)treatment.Id
                            join agent in db.AdresseRegisterItemEntities on version.DeliveryAgentId equals (Guid?)agent.Id
                            where treatment.PatientId == patientId && (!excludeBandagist || !agent.IsBandagist)
                            group version.Created by agent.Id
                            into usesOfAgent
                            orderby usesOfAgent.Max() descending
                            select usesOfAgent.Key).ToList();

            var agentsById = db.AdresseRegisterItemEntities.Where(agent => agentIds.Contains(agent.Id)).ToDictionary(agent => agent.Id);
            // The dictionary keeps no order, so the ranked ids are walked again; an id with no row
            // is skipped.
            var agents = agentIds.Where(agentsById.ContainsKey).Select(id => agentsById[id]).ToList();

            return agents.Select(ToDeliveryAgent).Cast<IDeliveryAgent>().ToList();
        }
    }
}
