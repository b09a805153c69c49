/*
 * Carries a free-text medication between client and server, with its strength, form, amount, usage
 * and producer details held as plain strings. Scope is computed on each read from which of UserId
 * and OrganizationId are set. It is not a DataMember, so it needs no storage and always matches
 * the two ids.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class FreeTextMedicationData
    {
        [DataMember]
        public Guid? Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Strength { get; set; }

        [DataMember]
        public string StrengthUnit { get; set; }

        [DataMember]
        public string StrengthUnitCode { get; set; }

        [DataMember]
        public string StrengthDenominator { get; set; }

        [DataMember]
        public string StrengthDenominatorUnit { get; set; }

        [DataMember]
        public string StrengthDenominatorUnitCode { get; set; }

        [DataMember]
        public string Form { get; set; }

        [DataMember]
        public string FormCode { get; set; }

        [DataMember]
        public string AtcCode { get; set; }

        [DataMember]
        public string Amount { get; set; }

        [DataMember]
        public string AmountUnit { get; set; }

        [DataMember]
        public string AmountUnitCode { get; set; }

        [DataMember]
        public string Indication { get; set; }

        [DataMember]
        public string Usage { get; set; }

        [DataMember]
        public string SimplifiedDosing { get; set; }

        [DataMember]
        public string Producer { get; set; }

        [DataMember]
        public string Group { get; set; }

        [DataMember]
        public string PreparationType { get; set; }

        [DataMember]
        public string ActiveIngredient { get; set; }

        [DataMember]
        public string ActiveIngredientId { get; set; }

        [DataMember]
        public bool IsActive { get; set; }

        [DataMember]
        public Guid? UserId { get; set; }

        [DataMember]
        public Guid? OrganizationId { get; set; }

        /// <summary>
        /// Neither id set gives Global, only OrganizationId gives Organization, and only UserId
        /// gives User. For example, UserId set with OrganizationId null yields User.
        /// </summary>
        public TemplateScope Scope
        {
            get
            {
                if (!UserId.HasValue && !OrganizationId.HasValue) return TemplateScope.Global;
                if (!UserId.HasValue && OrganizationId.HasValue) return TemplateScope.Organization;
                if (UserId.HasValue && !OrganizationId.HasValue) return TemplateScope.User;
                // Reached only when both ids are set, a combination that maps to no single scope.
                return TemplateScope.Undefined;
            }
        }
    }
}
