using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// The authorization_details (JSON) that tell the identity provider which ward (by its ENH
    /// organization number) a sign-in is for.
    /// </summary>
    public static class AuthorizationDetails
    {
        /// <summary>
        /// Null for a blank ward id, so that no authorization_details are sent.
        /// </summary>
        public static string GetDetails(string wardId)
        {
            if (string.IsNullOrWhiteSpace(wardId))
            {
                return null;
            }

            var details = new JObject
            {
                [JwtAuthorizationDetailsConstants.Type] = JwtAuthorizationDetailsConstants.HelseIdTypeValue,
                [JwtAuthorizationDetailsConstants.PractitionerRole] = new JObject
                {
                    [JwtAuthorizationDetailsConstants.Organization] = new JObject
                    {
                        [JwtAuthorizationDetailsConstants.Identifier] = new JObject
                        {
                            [JwtAuthorizationDetailsConstants.System] = JwtAuthorizationDetailsConstants.SystemValue,
                            [JwtAuthorizationDetailsConstants.Type] = JwtAuthorizationDetailsConstants.IdentifierTypeValue,
                            [JwtAuthorizationDetailsConstants.IdentifierValueName] = wardId
                        }
                    }
                }
            };
            return details.ToString(Formatting.None);
        }

        /// <summary>
        /// The ward id that GetDetails wrote into the details; null when there are none or they name
        /// no ward.
        /// </summary>
        public static string GetWardId(string authorizationDetails)
        {
            if (string.IsNullOrWhiteSpace(authorizationDetails))
            {
                return null;
            }

            var details = JObject.Parse(authorizationDetails);
            return (string)details.SelectToken($"{JwtAuthorizationDetailsConstants.PractitionerRole}.{JwtAuthorizationDetailsConstants.Organization}." +
                                               $"{JwtAuthorizationDetailsConstants.Identifier}.{JwtAuthorizationDetailsConstants.IdentifierValueName}");
        }
    }
}
