using System;
using System.Runtime.Serialization;
using FM.Common.ClientServerApi;

namespace FM.Common.DataModel
{
    /// <summary>
    /// DataContract type, so only [DataMember] members cross the wire; Scope and IsValid are
    /// recomputed from UserId, OrganizationId, Name, Templates and the limits on each side.
    /// </summary>
    [DataContract]
    public class PrescriptionProtocol
    {
        #region Properties

        [DataMember]
        public Guid Id { get; set; }

        // The id of the user who owns this protocol. If this property is not null, and the Organization property is null
        // this is a user protocol.
        [DataMember]
        public Guid? UserId { get; set; }

        // The name of the protocol.
        [DataMember]
        public string Name { get; set; }

        // The diagnosis of the protocol.
        [DataMember]
        public CodedValue DiagnoseKode { get; set; }

        // The treatment phase of the protocol (Utredning or Vedlikehold)
        [DataMember]
        public CodedValue Behandlingsfase { get; set; }

        // The attention of the protocol (might be null)
        [DataMember]
        public CodedValue Oppmerksomhet { get; set; }

        // The precedence of the protocol (Etter or Samtidig)
        [DataMember]
        public CodedString DoseresEtter { get; set; }

        // The id of the organization who owns this protocol. If this property is not null, and the UserId property is null
        // this is an organization protocol.
        [DataMember]
        public Guid? OrganizationId { get; set; }

        //The doubt limit above which an extra daily dose might be given
        [DataMember]
        public decimal? UpperLimit { get; set; }

        //The doubt limit below which the dose can be reduced
        [DataMember]
        public decimal? LowerLimit { get; set; }

        //The description when the protocol is not known
        [DataMember]
        public string Beskrivelse { get; set; }

        //The medicine unit
        [DataMember]
        public CodedValue Unit { get; set; }

        //The templates that belongs to this protocol
        [DataMember]
        public System.Collections.Generic.IList<Guid> Templates { get; set; }

        //The substances that belongs to this protocol
        [DataMember]
        public System.Collections.Generic.IList<VibItemInfoBase> VibItems { get; set; }

        [DataMember]
        public string OrganizationName { get; set; }
        #endregion

        /// <summary>
        ///     Gets the scope of this protocol. If the UserId of this protocol is set, the protocol is a user protocol. If the
        ///     OrganizationId is set, the protocol is an organization protocol. If none of these two properties are set, the
        ///     protocol is a global protocol. If both of these two properties are set, an error in the data model has occured, and
        ///     this property will return TemplateScope.Undefined.
        /// </summary>
        public TemplateScope Scope
        {
            get
            {
                // Scope follows from which owner ids are set: neither gives Global, only
                // OrganizationId gives Organization, only UserId gives User, both gives Undefined.
                if (UserId == null) // The protocol is global or an organization protocol.
                {
                    if (OrganizationId == null)
                    {
                        return TemplateScope.Global;
                    }

                    return TemplateScope.Organization;
                }

                if (OrganizationId == null) // The protocol is a user protocol
                {
                    return TemplateScope.User;
                }
                // Both owner ids set is not a legal combination, and IsValid rejects it through
                // this value.
                return TemplateScope.Undefined;
            }
        }

        public bool IsValid
        {
            get
            {
                // Templates is dereferenced without a null check, so a protocol whose Templates
                // was never set throws here instead of reporting invalid; an empty list counts as
                // invalid.
                bool valid = Name != null && Templates.Count > 0 && Scope != TemplateScope.Undefined;
                // The limit ordering is checked only when both limits are present; with either one
                // null, any limit values pass. Equal limits fail, e.g. 5 and 5.
                if (LowerLimit != null && UpperLimit != null)
                    valid = valid && LowerLimit.Value < UpperLimit.Value;

                return valid;
            }
        }
    }

    /// <summary>
    /// Template bound to one prescription through PrescriptionId; the ownership fields come from
    /// the abstract base.
    /// </summary>
    [DataContract]
    public class PrescriptionTemplateData : PrescriptionTemplateDataAbstract
    {
        /// <summary>
        ///     Gets or sets the order id of the parent prescription.
        /// </summary>
        [DataMember]
        public Guid PrescriptionId { get; set; }
    }

    /// <summary>
    /// Abstract base also needs [DataContract] so its [DataMember] fields are serialized with
    /// derived types.
    /// </summary>
    [DataContract]
    public abstract class PrescriptionTemplateDataAbstract
    {
        /// <summary>
        ///     Gets or sets the id of the organization containing this template.
        /// </summary>
        [DataMember]
        public Guid? OrganizationId { get; set; }

        /// <summary>
        ///     Gets or sets the id of the owner of this template.
        /// </summary>
        [DataMember]
        public Guid? UserId { get; set; }

        /// <summary>
        ///     Gets or sets the user defined name for this template.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the id of the original, or undefined.
        /// </summary>
        [DataMember]
        public Guid? Original { get; set; }
    }

    [DataContract]
    public class PrintoutLog
    {
        /// <summary>
        /// These are single chars while PrintoutType is a string, so callers must convert one to
        /// the other when building or comparing entries.
        /// </summary>
        public const char PrintoutTypeLib = 'L';
        public const char PrintoutTypeVib = 'V';
        public const char PrintoutTypeSamstemming = 'S';
        public const char PrintoutTypeKurve = 'K';

        /// <summary>
        /// Private setters keep entries fixed after construction; DataContract serialization still
        /// fills them because it does not use the constructor.
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }
        [DataMember]
        public string PrintoutType { get; private set; }
        [DataMember]
        public string UserName { get; private set; }
        [DataMember]
        public DateTime PrintTime { get; private set; }

        /// <summary>
        /// Values are stored as given, with no checks for null or unknown printout types.
        /// </summary>
        public PrintoutLog(Guid id, string printoutType, string userName, DateTime printTime)
        {
            Id = id;
            PrintoutType = printoutType;
            UserName = userName;
            PrintTime = printTime;
        }
    }
}
