/*
 * Patient warning with no members; only its type sets it apart.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class UnknownAtcCaveWarning : PatientWarning
    {
    }
}
