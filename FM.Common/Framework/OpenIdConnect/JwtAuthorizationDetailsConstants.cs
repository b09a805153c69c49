/*
 * Names and values for the JWT authorization_details structure with the HelseID type value. They
 * cover the practitioner role and its organization, and the identifier's system, type and value.
 * SystemValue is an urn string used as the identifier system.
 */
namespace FM.Common.Framework.OpenIdConnect
{
    public static class JwtAuthorizationDetailsConstants
    {
        public const string BaseName = "authorization_details";
        public const string Type = "type";
        public const string HelseIdTypeValue = "helseid_authorization";

        public const string PractitionerRole = "practitioner_role";

        public const string Organization = "organization";
        public const string Identifier = "identifier";
        public const string System = "system";
        public const string SystemValue = "urn:oid:2.16.578.1.12.4.1.2.101";
        public const string IdentifierTypeValue = "ENH";
        public const string IdentifierValueName = "value";
    }
}
