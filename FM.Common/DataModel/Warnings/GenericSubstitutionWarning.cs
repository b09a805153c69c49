/*
 * A data warning whose constructor permits renewing only with a change, updating and importing
 * with or without change, and cancelling; plain Renew is not among them.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class GenericSubstitutionWarning : DataWarning
    {
        public GenericSubstitutionWarning()
        {
            allowedActions.Add(Warning.Actions.RenewWithChange);
            allowedActions.Add(Warning.Actions.Update);
            allowedActions.Add(Warning.Actions.UpdateWithChange);
            allowedActions.Add(Warning.Actions.Import);
            allowedActions.Add(Warning.Actions.ImportWithChange);
            allowedActions.Add(Warning.Actions.Cancel);
        }
    }
}
