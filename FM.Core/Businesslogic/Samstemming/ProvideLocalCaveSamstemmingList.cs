using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// The local side of CAVE samstemming: the patient's stored CAVE records (not the deleted ones) as samstemming items.
    /// </summary>
    public class ProvideLocalCaveSamstemmingList : IProvideLocalCaveSamstemmingList
    {
        private readonly IPatientRepository patientRepository;
        private readonly ISamstemmingCaveConverter converter;

        public ProvideLocalCaveSamstemmingList(IPatientRepository patientRepository, ISamstemmingCaveConverter converter)
        {
            this.patientRepository = patientRepository;
            this.converter = converter;
        }

        public List<SamstemmingCaveItem> GetList(Guid patientId)
        {
            return this.converter.FromCaveInfoList(this.patientRepository.GetPatientCaveInfo(patientId, false)?.ToList() ?? new List<CaveInfo>());
        }
    }
}
