/*
 * A sealed interaction warning that carries the name of one other medication and permits eight
 * actions: renew and update with or without change, import with or without change, stopping the
 * prescription, and cancelling.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public sealed class DoubleMedicationWarning : InteractionWarningBase
    {
        public DoubleMedicationWarning() 
        {
            AllowedActions.Add(Warning.Actions.Renew);
            AllowedActions.Add(Warning.Actions.RenewWithChange);
            AllowedActions.Add(Warning.Actions.Update);
			AllowedActions.Add(Warning.Actions.UpdateWithChange);
            AllowedActions.Add(Warning.Actions.Import);
            AllowedActions.Add(Warning.Actions.ImportWithChange);
			AllowedActions.Add(Warning.Actions.StopPrescription);
			AllowedActions.Add(Warning.Actions.Cancel);
        }

        [DataMember]
        public string OtherMedicationName
        {
            get;
            set;
        }
    }
}
