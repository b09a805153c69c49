using System;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.Utilities;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Who prescribed: a local user (with user id and user name) or a health care professional known only
    /// by name and HPR number.
    /// </summary>
    [DataContract]
    public class Prescriber
    {
        /// <summary>An empty prescriber (IsEmpty).</summary>
        public Prescriber()
        {
        }

        public Prescriber(User user)
        {
            User = user;
            Id = user.Id;
            Username = user.UserName;
            Name = user.FullName;
            Hpr = user.HprId;
            Initials = FormatFullName.GetInitials(user.GivenName, user.HealthcareProfessional?.MiddleName, user.FamilyName);
            Role = user.GetBestRole();
        }

        public Prescriber(string name, string hpr)
        {
            Name = name;
            Hpr = hpr;
            // The first letter of every part of the name, e.g. "Ola Johan Nordmann" gives "OJN".
            Initials = string.Concat((name ?? string.Empty).Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Substring(0, 1)));
        }

        [DataMember]
        public Guid? Id { get; private set; }

        [DataMember]
        public string Username { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public string Hpr { get; private set; }

        [DataMember]
        public string Initials { get; private set; }

        /// <summary>The local user's best role name (User.GetBestRole); null for a prescriber known only by name and HPR.</summary>
        [DataMember]
        public string Role { get; private set; }

        /// <summary>The local user this prescriber was made from (not sent over the wire); null otherwise.</summary>
        public User User { get; private set; }

        /// <summary>True when the prescriber is a user of this installation.</summary>
        public bool IsLocal => Id.HasValue;

        /// <summary>True when neither a name nor an HPR number is known.</summary>
        public bool IsEmpty => string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(Hpr);
    }
}
