using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Core.Businesslogic.Resept;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    /// <summary>
    /// Changes a prescription that is not yet final (a draft or one waiting to be sent): a new M1 is
    /// made from the changed data (keeping the delivery request the old one had), taken onto the item
    /// and stored so that the change can be undone.
    /// </summary>
    public class ChangeAction : IChangeAction
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IReseptGenerator reseptGenerator;
        private readonly IVibItemBuilder vibItemBuilder;

        public ChangeAction(IVibItemRepository vibItemRepository, IPatientRepository patientRepository, IReseptGenerator reseptGenerator, IVibItemBuilder vibItemBuilder)
        {
            this.vibItemRepository = vibItemRepository;
            this.patientRepository = patientRepository;
            this.reseptGenerator = reseptGenerator;
            this.vibItemBuilder = vibItemBuilder;
        }

        public void Change(VibItem item, BasePrescriptionData vibItemData, IPrescribableObject prescribableObject)
        {
            var patient = patientRepository.GetPatientById(item.PatientId);
            var newResept = reseptGenerator.NewResept(patient, prescribableObject, vibItemData, item.Prescription?.EkspAnm);
            vibItemBuilder.ChangeVibItem(item, vibItemData, newResept);
            vibItemRepository.Update(item, VibItemUpdateFlags.AllowUndo | VibItemUpdateFlags.PersistM1Document);
        }
    }
}
