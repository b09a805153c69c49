namespace FM.Core.Framework.Wcf
{
    using System;
    using System.Collections.Generic;
    using System.IdentityModel.Claims;
    using System.IdentityModel.Policy;
    using System.Linq;
    using System.Security.Principal;

    using FM.Common.Framework;
    using FM.Core.Repositories;

    /// <summary>
    /// The outcome of checking a user name and password: the claims of an accepted user, or why the
    /// user was rejected.
    /// </summary>
    public class UserAuthenticationResults
    {
        public bool IsAuthenticated { get; set; }

        public string RejectReason { get; set; }

        public IList<Claim> Claims { get; set; } = new List<Claim>();
    }

    /// <summary>
    /// Checks the user name and password a client sends against the enabled local users. An
    /// accepted user gets a name claim (institution and user name, as the client sent them), a claim
    /// per role ("Role::&lt;role&gt;") and one per speciality, which the authorization managers and
    /// IUserInformation read.
    /// </summary>
    public class UserAuthenticator : IUserAuthenticator
    {
        private readonly IUserRepository userRepository;

        public UserAuthenticator(IUserRepository userRepository)
        {
            this.userRepository = userRepository;
        }

        public UserAuthenticationResults AuthenticateUser(string userName, string password, Guid currentInstitutionId)
        {
            var user = string.IsNullOrEmpty(userName) ? null : userRepository.GetUserByUserName(userName);
            if (user == null || !user.Enabled)
            {
                return new UserAuthenticationResults { RejectReason = "Unknown or disabled user" };
            }

            if (!userRepository.ValidateLocalPassword(user.Id, password))
            {
                return new UserAuthenticationResults { RejectReason = "Invalid user name or password" };
            }

            var claims = new List<Claim>
            {
                Claim.CreateNameClaim(WcfUserNameHelper.FormatWcfUserName(userName, currentInstitutionId.ToString()))
            };
            claims.AddRange((user.Role ?? new List<string>()).Select(role => new Claim("Role::" + role, user.UserName, Rights.PossessProperty)));
            claims.AddRange((user.Specialities ?? new List<Common.DataModel.UserSpeciality>())
                .Where(speciality => speciality?.Speciality?.V != null)
                .Select(speciality => new Claim(SystemClaimTypes.Speciality, speciality.Speciality.V, Rights.PossessProperty)));

            return new UserAuthenticationResults { IsAuthenticated = true, Claims = claims };
        }
    }

    /// <summary>
    /// Hands the claims of an authenticated (or anonymous) caller to WCF; the name claim among them
    /// becomes the caller's primary identity.
    /// </summary>
    public class ClaimSetAuthorizationPolicy : IAuthorizationPolicy
    {
        private readonly ClaimSet claimSet;

        public ClaimSetAuthorizationPolicy(ClaimSet claimSet)
        {
            this.claimSet = claimSet;
        }

        public string Id { get; } = Guid.NewGuid().ToString();

        public ClaimSet Issuer => ClaimSet.System;

        public bool Evaluate(EvaluationContext evaluationContext, ref object state)
        {
            evaluationContext.AddClaimSet(this, claimSet);
            var name = claimSet.FindClaims(ClaimTypes.Name, Rights.PossessProperty).Select(claim => claim.Resource as string).FirstOrDefault(n => n != null);
            if (name != null)
            {
                evaluationContext.Properties["Identities"] = new List<IIdentity> { new GenericIdentity(name) };
            }

            return true;
        }
    }
}
