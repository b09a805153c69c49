/*
 * Data warning whose constructor adds ImportWithChange and Cancel; it carries no data of its own.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class StructuredDosingConversionWarning : DataWarning
    {
        public StructuredDosingConversionWarning()
        {
            allowedActions.Add(Warning.Actions.ImportWithChange);
            allowedActions.Add(Warning.Actions.Cancel);
        }
    }
}
