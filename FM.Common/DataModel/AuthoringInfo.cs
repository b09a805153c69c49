/*
 * Carries the user ids recorded for registering, changing, editing and approving a prescription,
 * as a serializable data contract.
 */
namespace FM.Common.DataModel
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class AuthoringInfo
    {
        [DataMember]
        public Guid PrescriptionRegisteredByUserId { get; set; }

        [DataMember]
        public Guid LastChangeMadeByUserId { get; set; }

        [DataMember]
        public Guid LastEditedBy { get; set; }

        /// <summary>
        /// ApprovedBy alone is nullable; the other three ids hold Guid.Empty when unset.
        /// </summary>
        [DataMember]
        public Guid? ApprovedBy { get; set; }
    }
}
