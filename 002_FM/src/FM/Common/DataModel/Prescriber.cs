using System;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.Utilities;

namespace FM.Common.DataModel
{
    /// <summary>
    /// The doctor a prescription is written for: a local user of the system, or only a name and an
    /// HPR number (a prescriber from outside, e.g. read from a received message).
    /// </summary>
    [DataContract]
    public class Prescriber
    {
        /// <summary>
        /// An empty prescriber: no user, no name, no HPR number.
        /// </summary>
        public Prescriber()
        {
        }

        /// <summary>
        /// A local user as prescriber; null gives an empty prescriber.
        /// </summary>
        public Prescriber(User user)
        {
            if (user == null)
            {
                return;
            }

            User = user;
            Id = user.Id;
            Username = user.UserName;
            Name = user.FullName;
            Hpr = user.HprId;
            Role = user.GetBestRole();
            Initials = FormatFullName.GetInitials(user.HealthcareProfessional?.GivenName, user.HealthcareProfessional?.MiddleName, user.HealthcareProfessional?.FamilyName);
        }

        /// <summary>
        /// A prescriber known only by name and HPR number; not a local user.
        /// </summary>
        public Prescriber(string name, string hpr)
        {
            Name = name;
            Hpr = hpr;
            Initials = GetInitials(name);
        }

        /// <summary>
        /// The local user's id; null when the prescriber is no local user.
        /// </summary>
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Hpr { get; set; }

        [DataMember]
        public string Initials { get; set; }

        /// <summary>
        /// The local user's best prescribing role (see User.GetBestRole); null for others.
        /// </summary>
        [DataMember]
        public string Role { get; set; }

        [DataMember]
        public User User { get; set; }

        /// <summary>
        /// True when the prescriber is a local user.
        /// </summary>
        public bool IsLocal => Id.HasValue;

        /// <summary>
        /// True when nothing names the prescriber.
        /// </summary>
        public bool IsEmpty => !Id.HasValue && string.IsNullOrWhiteSpace(Name) && string.IsNullOrWhiteSpace(Hpr) && string.IsNullOrWhiteSpace(Username);

        /// <summary>
        /// Two prescribers are the same when they are the same local user, or (not being local
        /// users) have the same name and HPR number. Instances come over WCF, so reference equality
        /// would never hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Prescriber;
            if (other == null)
            {
                return false;
            }

            if (Id.HasValue || other.Id.HasValue)
            {
                return Id == other.Id;
            }

            return string.Equals(Name, other.Name) && string.Equals(Hpr, other.Hpr);
        }

        public override int GetHashCode()
        {
            return Id.HasValue ? Id.Value.GetHashCode() : ((Name ?? string.Empty) + "|" + (Hpr ?? string.Empty)).GetHashCode();
        }

        /// <summary>
        /// First letters of the words of a full name, in the order written.
        /// </summary>
        private static string GetInitials(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return string.Empty;
            }

            return string.Concat(name.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Select(part => part.Substring(0, 1)));
        }
    }
}
