/*
 * A data warning carrying a free-text condition description; its constructor permits renewing or
 * updating only with a change, importing with or without change, and cancelling.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class MedicationConditionWarning : DataWarning
    {
        [DataMember]
        public string ConditionDescription
        {
            get;
            set;
        }

        public MedicationConditionWarning()
        {
            allowedActions.Add(Warning.Actions.RenewWithChange);
            allowedActions.Add(Warning.Actions.UpdateWithChange);
            allowedActions.Add(Warning.Actions.Import);
            allowedActions.Add(Warning.Actions.ImportWithChange);
            allowedActions.Add(Warning.Actions.Cancel);
        }
    }
}
