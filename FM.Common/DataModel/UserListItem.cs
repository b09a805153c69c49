/*
 * Serializable user summary for lists. The HprId is kept left-padded with zeros, and speciality
 * and role collections are flattened into comma-separated text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    [DataContract]
    public class UserListItem
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string HerId { get; set; }

        /// <summary>
        /// The serializer writes this field directly, bypassing the setter, which is why the getter
        /// pads as well.
        /// </summary>
        [DataMember]
        private string hprId;
        public string HprId
        {
            get
            {
                // Pads to nine characters, so "12345" reads as "000012345". Longer values are left
                // as they are, and null stays null.
                return hprId?.PadLeft(9, '0');
            }

            set
            {
                hprId = value?.PadLeft(9, '0');
            }
        }

        [DataMember]
        public string FullName { get; set; }

        [DataMember]
        public string FirstName { get; set; }

        [DataMember]
        public string LastName { get; set; }

        [DataMember]
        public bool IsEnabled { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public string Specialities { get; set; }

        [DataMember]
        public string Roles { get; set; }

        public UserListItem(Guid id, string fullName, string firstName, string lastName, bool isEnabled, string username, string herId, string hprId, string specialities, string roles)
        {
            Id = id;
            FullName = fullName;
            IsEnabled = isEnabled;
            Username = username;
            HerId = herId;
            HprId = hprId;
            Specialities = specialities;
            Roles = roles;
            FirstName = firstName;
            LastName = lastName;
        }

        private const string Separator = ", ";

        /// <summary>
        /// Joins each speciality's Speciality.DN and each role with ", ", so roles ["a", "b"]
        /// become "a, b". A null or empty list becomes an empty string.
        /// </summary>
        public UserListItem(Guid id, string fullName, string firstName, string lastName, bool isEnabled, string username, string herId, string hprId, IList<UserSpeciality> specialities, IList<string> roles)
            : this(id, fullName, firstName, lastName, isEnabled, username, herId, hprId, 
                  specialities != null && specialities.Count > 0 ? string.Join(Separator, specialities.Select(s => s.Speciality.DN)) : string.Empty, 
                  roles != null && roles.Count > 0 ? string.Join(Separator, roles) : string.Empty)
        {
        }
    }
}
