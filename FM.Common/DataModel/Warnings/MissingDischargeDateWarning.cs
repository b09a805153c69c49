/*
 * A sealed data warning whose constructor permits only renewing or updating with a change, and
 * cancelling.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public sealed class MissingDischargeDateWarning : DataWarning
    {
        public MissingDischargeDateWarning() 
        {
            AllowedActions.Add(Warning.Actions.RenewWithChange);
			AllowedActions.Add(Warning.Actions.UpdateWithChange);
			AllowedActions.Add(Warning.Actions.Cancel);
        }
    }
}
