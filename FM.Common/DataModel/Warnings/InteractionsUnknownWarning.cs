/*
 * An interaction warning that names a single medication and permits the same eight actions as the
 * double-medication warning. Its subclass adds no members, but as its own data contract type it
 * lets serialized warnings tell the preparation-items case apart.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class InteractionsUnknownWarning : InteractionWarningBase
    {
        public InteractionsUnknownWarning()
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
        public string MedicationName
        {
            get;
            set;
        }
    }

  [DataContract]
  public class InteractionsUnknownPreparationItemsWarning : InteractionsUnknownWarning
  {
  }
}
