/*
 * Data warning carrying a description and new and old values for structured dosing. Its
 * constructor adds RenewWithChange, Renew and Cancel.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    public class StructuredDosingWarning : DataWarning
    {
        [DataMember]
        public string StructuredDosingDescription { get; set; }

        [DataMember]
        public string StructuredDosingDssnNew { get; set; }

        [DataMember]
        public string StructuredDosingDssnOld { get; set; }

        public StructuredDosingWarning()
        {
            allowedActions.Add(Actions.RenewWithChange);
            allowedActions.Add(Actions.Renew);
            allowedActions.Add(Actions.Cancel);
        }
    }
}
