/*
 * Carries one flag that the DataContract serializer includes.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class PendingActions
    {
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        [DataMember]
        public bool PendingCaveSamstemming { get; set; }
    }
}
