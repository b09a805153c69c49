/*
 * Reports, for patients whose multidose doctor belongs to the local organization, when their first
 * original M25 messages of type 1 and type 2 arrived. GetPatients reads the data in a short-lived
 * data context and builds immutable LibStatisticsPatient records. IsM251BeforeM252 then compares
 * the two times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories 
{
    public class LibStatisticsRepository : ILibStatisticsRepository
    {

        private readonly IDataContextProvider dataContextProvider;
        private readonly IServerConfiguration serverConfiguration;

        public LibStatisticsRepository(IDataContextProvider dataContextProvider, IServerConfiguration serverConfiguration)
        {
            this.dataContextProvider = dataContextProvider;
            this.serverConfiguration = serverConfiguration;
        }

        public IList<LibStatisticsPatient> GetPatients()
        {
            var herId = serverConfiguration.LocalOrganizationHerId;

            using (var dataContext = dataContextProvider.GetNewDataContext())
            {
                // Both ToList calls run inside the using block, so the query executes before the
                // context is disposed. The DateTime? casts let Min yield null for a patient with
                // no matching messages. The second filter runs in memory after the first ToList
                // and drops patients with neither message type.
                return dataContext.PatientEntities
                        .Where(p => p.MultidoseDoctorEntity != null && p.MultidoseDoctorEntity.HerId == herId && p.MultidoseDoctorEntity.ActiveFrom.HasValue && p.MultidosePharmacyId != default(Guid?))
                        .Select(p => new LibStatisticsPatient
                            (
                                p.Id,
                                (DateTime?)p.M25MessageEntities.Where(x => x.Type == 1 && x.IsOriginal).Min(x => x.Timestamp),
                                (DateTime?)p.M25MessageEntities.Where(x => x.Type == 2 && x.IsOriginal).Min(x => x.Timestamp),
                                p.MultidoseDoctorEntity.ActiveFrom.Value))
                        .ToList()
                        .Where(x => x.FirstM251Time != null || x.FirstM252Time != null)
                        .ToList();
            }
        }
    }

    public class LibStatisticsPatient
    {

        public readonly Guid PatientId;
        public readonly DateTime? FirstM251Time;
        public readonly DateTime? FirstM252Time;
        public readonly DateTime TimeOfMultidoseRegistration;

        public LibStatisticsPatient(Guid patientId, DateTime? firstM251Time, DateTime? firstM252Time, DateTime timeOfMultidoseRegistration)
        {
            PatientId = patientId;
            FirstM251Time = firstM251Time;
            FirstM252Time = firstM252Time;
            TimeOfMultidoseRegistration = timeOfMultidoseRegistration;
        }

        /// <summary>
        /// A missing M25.2 time counts as true even when M25.1 is also absent, though GetPatients
        /// never returns that case. A M25.2 time with no M25.1 time gives false. Equal times also
        /// give false, because the comparison is strict.
        /// </summary>
        public bool IsM251BeforeM252
        {
            get
            {
                // FirstM251Time < FirstM252Time AND/OR only FirstM251Time present
                return FirstM252Time == null ||
                       (FirstM251Time != null && 
                        FirstM251Time.Value < FirstM252Time.Value);
            }
        }
    }
}
