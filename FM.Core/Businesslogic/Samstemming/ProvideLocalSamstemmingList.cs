using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// The local side of samstemming: the patient's medication list as the repository loads it for samstemming (with
    /// the discharge view while a discharge is in progress) and the items stopped automatically, as samstemming items.
    /// </summary>
    public class ProvideLocalSamstemmingList : IProvideLocalSamstemmingList
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientDischargeRepository patientDischargeRepository;
        private readonly ISamstemmingConverter converter;

        public ProvideLocalSamstemmingList(IVibItemRepository vibItemRepository, IPatientDischargeRepository patientDischargeRepository, ISamstemmingConverter converter)
        {
            this.vibItemRepository = vibItemRepository;
            this.patientDischargeRepository = patientDischargeRepository;
            this.converter = converter;
        }

        public List<SamstemmingItem> GetList(Guid patientId)
        {
            var discharge = this.patientDischargeRepository.Get(patientId);
            var lib = this.vibItemRepository.LoadPatientLibForSamstemming(patientId, discharge != null && discharge.IsActive) ?? new List<IVibItem>();
            var autoStopped = this.vibItemRepository.LoadAutomaticallyStoppedForSamstemming(patientId) ?? new List<IVibItem>();

            // An item in both lists is taken once.
            var items = lib.Concat(autoStopped.Where(stopped => lib.All(item => item.Id != stopped.Id))).ToList();
            return this.converter.FromVibItemList(items, false);
        }
    }
}
