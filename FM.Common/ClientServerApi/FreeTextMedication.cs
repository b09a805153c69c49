/*
 * Serializable record of a free-text medication entry: creation time, id, product data, text
 * fields, an active flag and ownership ids. The product data travels as raw XML in a private data
 * member and is exposed as a typed LegemiddelMerkevare through a wrapper property. Scope derives a
 * visibility level from which of UserId and OrganizationId is set.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class FreeTextMedication
    {
        [DataMember]
        public System.DateTime Created { get; set; }

        [DataMember]
        public System.Guid Id { get; set; }

        /// <summary>
        /// Private but still serialized, since DataContractSerializer honours [DataMember] whatever
        /// the access level. The typed wrapper below is not a data member, so this XElement is the
        /// only copy on the wire.
        /// </summary>
        [DataMember]
        private XElement legemiddelMerkevare { get; set; }
        public LegemiddelMerkevare LegemiddelMerkevare
        {
            get
            {
                if (legemiddelMerkevare != null)
                    return (LegemiddelMerkevare)legemiddelMerkevare;

                return null;
            }
            set
            {
                // Casting to object forces a plain reference null test, bypassing any == operator
                // the type defines; assigning null clears the stored XML.
                legemiddelMerkevare = (object)value != null ? value.Untyped : null;
            }
        }

        [DataMember]
        public string Producer { get; set; }

        [DataMember]
        public string Indication { get; set; }

        [DataMember]
        public string Application { get; set; }

        [DataMember]
        public string Amount { get; set; }

        [DataMember]
        public string AmountUnit { get; set; }

        [DataMember]
        public string ActiveIngredientText { get; set; }

        [DataMember]
        public string SimpleDosage { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public System.Guid? UserId { get; set; }

        [DataMember]
        public System.Guid? OrganizationId { get; set; }

        public TemplateScope Scope
        {
            get
            {
                // Example: UserId null and OrganizationId set gives Organization, while both set
                // falls through to Undefined.
                if (UserId == null && OrganizationId == null)
                    return TemplateScope.Global;
                if (UserId == null && OrganizationId != null)
                    return TemplateScope.Organization;
                if (UserId != null && OrganizationId == null)
                    return TemplateScope.User;

                return TemplateScope.Undefined;
            }
        }
    }
}
