using System;
using System.Runtime.Serialization;

namespace VALMEBEX.Common.DataModel
{
    /// <summary>
    /// The search criteria for all templates that inherits from the base template search criteria
    /// </summary>
    [DataContract]
    public abstract class BaseTemplateSearchCriteria
    {
        /// <summary>
        /// Should we search for templates within this node
        /// </summary>
        [DataMember]
        public Guid? OrganizationId { get; set; }

        /// <summary>
        /// Should we only search for templates withing the Current organization node;
        /// </summary>
        [DataMember]
        public bool OnlyCurrentOrganizationNode { get; set; }

        /// <summary>
        /// Should we search for templates belonging to this user
        /// </summary>
        [DataMember]
        public Guid? UserId { get; set; }

        /// <summary>
        /// Are we searching for global templates
        /// </summary>
        public bool IsGlobal => !OrganizationId.HasValue && !UserId.HasValue;

        /// <summary>
        /// Are we searching for local users templates
        /// </summary>
        public bool IsForUser => UserId.HasValue && !OrganizationId.HasValue;

        /// <summary>
        /// Are we searching for local organizations templates
        /// </summary>
        public bool IsForOrganization => OrganizationId.HasValue && !UserId.HasValue;
    }
}
