/*
 * Declares a second set of contracts that share names with the KITH ones (CV, CS, URL, TeleCom,
 * Address, Ident, TS) but belong to a separate contract namespace. It adds HealthcareProfessional,
 * which composes them. Member elements are written in the namespace of the declaring contract, so
 * data written with one set is not matched when read as the other, even where the members look
 * identical. The classes hold no logic. Unlike the KITH URL, the URL here is only a string V with
 * no parsed Uri view.
 */
namespace FM.Core.AppServer.WebServices.V2018_07_30.MsgHead {
    using System.Runtime.Serialization;

    /// <summary>
    /// Same members as the KITH CV, written in the order DN, OT, S, V, but under this file's
    /// namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CV", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CV {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string S { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OT { get; set; }
    }

    /// <summary>
    /// V stays a raw string; no Uri parsing or caching happens here, unlike the KITH URL.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="URL", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class URL {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }

    /// <summary>
    /// The member types are spelled out with this namespace, which makes it explicit that they are
    /// the MsgHead CS and URL and not the same-named KITH contracts.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TeleCom", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TeleCom {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CS TypeTelecom { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.URL TeleAddress { get; set; }
    }


    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CS", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class CS {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DN { get; set; }
    }

    /// <summary>
    /// Every coded member here is the MsgHead CS, so an address built from KITH types must be
    /// copied member by member, not assigned.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Address", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Address {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CS Type { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StreetAdr { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostalCode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postbox { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CS County { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CS Country { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ident", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class Ident {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Id { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CV TypeId { get; set; }
    }

    /// <summary>
    /// With no Order set, members are written in ordinal name order: Address, DateOfBirth,
    /// FamilyName, GivenName, Ident, MiddleName, Nationality, RoleToPatient, Sex, TeleCom,
    /// TypeHealthcareProfessional.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HealthcareProfessional", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class HealthcareProfessional {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CS TypeHealthcareProfessional { get; set; }

        /// <summary>
        /// RoleToPatient is a CV, while every other coded member of this class is a CS.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CV RoleToPatient { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FamilyName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MiddleName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GivenName { get; set; }

        /// <summary>
        /// DateOfBirth is non-nullable, so a message without it reads as DateTime.MinValue, and
        /// serializing always writes a date even when none was set.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateOfBirth { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CS Sex { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.CS Nationality { get; set; }

        /// <summary>
        /// Both lists stay null when absent from the message, so readers must check for null before
        /// iterating.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<V2018_07_30.MsgHead.Ident> Ident { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public V2018_07_30.MsgHead.Address Address { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.IList<V2018_07_30.MsgHead.TeleCom> TeleCom { get; set; }
    }

    /// <summary>
    /// V is kept as unparsed text, with no format check.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TS", Namespace="http://www.kith.no/xmlstds/msghead/2006-05-24")]
    public class TS {
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string V { get; set; }
    }
}
