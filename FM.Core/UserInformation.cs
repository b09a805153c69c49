namespace FM.Core
{
    using System;
    using System.Collections.Generic;
    using System.IdentityModel.Claims;
    using System.Linq;
    using System.ServiceModel;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories;

    /// <summary>
    /// The user of the call being served, as WCF authenticated it: the user name the client sent
    /// (user name and institution id in one string, see WcfUserNameHelper) and the claims the
    /// security token authenticator gave (specialities).
    /// </summary>
    public interface IUserInformation
    {
        /// <summary>
        /// The user stored under the caller's user name, or null outside a call or for an unknown name.
        /// </summary>
        User User { get; }

        /// <summary>
        /// Guid.Empty when there is no user.
        /// </summary>
        Guid UserId { get; }

        string UserName { get; }

        string HprId { get; }

        bool IsUserAuthenticated { get; }

        IList<string> Specialities { get; }
    }

    /// <summary>
    /// Reads the caller from the current ServiceSecurityContext; the user is looked up once per
    /// instance (one per request scope).
    /// </summary>
    public class UserInformation : IUserInformation
    {
        private readonly IUserRepository userRepository;

        private readonly Lazy<User> user;

        public UserInformation(IUserRepository userRepository)
        {
            this.userRepository = userRepository;
            user = new Lazy<User>(() => string.IsNullOrEmpty(UserName) ? null : this.userRepository.GetUserByUserName(UserName));
        }

        private static ServiceSecurityContext SecurityContext => ServiceSecurityContext.Current;

        public User User => user.Value;

        public Guid UserId => User?.Id ?? Guid.Empty;

        public string UserName
        {
            get
            {
                var name = SecurityContext?.PrimaryIdentity?.Name;
                return string.IsNullOrEmpty(name) ? null : WcfUserNameHelper.ExtractUserNameFromWcfUserString(name);
            }
        }

        public string HprId => User?.HprId;

        public bool IsUserAuthenticated
        {
            get
            {
                var context = SecurityContext;
                return context != null && !context.IsAnonymous && context.PrimaryIdentity != null && context.PrimaryIdentity.IsAuthenticated;
            }
        }

        public IList<string> Specialities
        {
            get
            {
                var claimSets = SecurityContext?.AuthorizationContext?.ClaimSets;
                if (claimSets == null)
                {
                    return new List<string>();
                }

                return claimSets.SelectMany(set => set.FindClaims(SystemClaimTypes.Speciality, Rights.PossessProperty))
                    .Select(claim => claim.Resource as string)
                    .Where(speciality => speciality != null)
                    .ToList();
            }
        }
    }

    /// <summary>
    /// The institution the caller works in for this call.
    /// </summary>
    public interface IInstitutionInformation
    {
        /// <summary>
        /// The institution whose id the client sent with the user name, or null outside a call.
        /// </summary>
        Institution GetCurrentInstitution();
    }

    public class InstitutionInformation : IInstitutionInformation
    {
        private readonly IInstitutionRepository institutionRepository;

        public InstitutionInformation(IInstitutionRepository institutionRepository)
        {
            this.institutionRepository = institutionRepository;
        }

        public Institution GetCurrentInstitution()
        {
            var name = ServiceSecurityContext.Current?.PrimaryIdentity?.Name;
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            var institutionId = WcfUserNameHelper.ExtractInstitutionIdFromWcfUserString(name);
            return institutionId == Guid.Empty ? null : institutionRepository.GetInstitutionById(institutionId);
        }
    }
}
