/*
 * A data warning carrying its own warning text; it permits only renewing, with or without change,
 * and cancelling, with no update or import action.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
	/// <summary>
	/// Has a DataContract attribute, like its siblings.
	/// </summary>
	[DataContract]
	public class MedicationLifetimeWarning : DataWarning
	{
        [DataMember]
        public string WarningText {
            get;
            set;    
        }

		public MedicationLifetimeWarning()
		{
			allowedActions.Add(Warning.Actions.RenewWithChange);
			allowedActions.Add(Warning.Actions.Renew);
			allowedActions.Add(Warning.Actions.Cancel);
		}
	}
}
