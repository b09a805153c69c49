/*
 * Records how a warning was mitigated: evidence, comment, handling time, practitioner role and
 * implicated items. It serializes through Json.NET, and its Base64 form is the UTF-8 bytes of that
 * JSON, so ToBase64 builds on ToJson and SimpleJson<Mitigation>.FromBase64 reverses it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class Mitigation:SimpleJson<Mitigation>
    {
        [JsonConstructor]
        public Mitigation(Guid id, string evidence, string comment, DateTime? handledTime, PractitionerRole practitionerRole, IList<string> implicated)
        {
            Id = id;
            Evidence = evidence;
            Comment = comment;
            HandledTime = handledTime;
            PractitionerRole = practitionerRole;
            Implicated = implicated;
        }

        /// <summary>
        /// A null other.PractitionerRole or other.Implicated is copied as null.
        /// </summary>
        public Mitigation(Mitigation other)
        {
            Id = other.Id;
            Evidence = other.Evidence;
            Comment = other.Comment;
            HandledTime = other.HandledTime;
            // The role is copied through PractitionerRole's copy constructor, which builds new
            // practitioner and organization objects, so the copy shares neither with the source.
            PractitionerRole = other.PractitionerRole == null ? null : new PractitionerRole(other.PractitionerRole);
            Implicated = other.Implicated == null ? null : new List<string>(other.Implicated);
        }

        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public string Evidence { get; private set; }

        [DataMember]
        public string Comment { get; private set; }

        [DataMember]
        public PractitionerRole PractitionerRole { get; private set; }

        [DataMember]
        public IList<string> Implicated { get; private set; }

        [DataMember]
        public DateTime? HandledTime { get; private set; }

        public string ToJson()
        {
            // A fresh Mitigation copy is serialized, so only the base fields reach the JSON even
            // when this runs on a LocalMitigation; HistoryIds and IsExternal are left out.
            return ToJson(new Mitigation(this));
        }

        public string ToBase64()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(this.ToJson()));
        }
    }
}
