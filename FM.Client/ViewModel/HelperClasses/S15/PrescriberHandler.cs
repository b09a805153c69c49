/*
 * Turns users and stored prescribers into Prescriber objects, looking users up through the
 * injected IUserService. One method reloads a prescriber by user id when the id differs. Another
 * swaps a non-local prescriber for one built from a local user with the same username, if such a
 * user exists.
 */
using FM.Common.DataModel;
namespace FM.Client.ViewModel.HelperClasses.S15
{
    using System;
    using FM.Common.DataModel;
    using FM.Client.Model;

    public class PrescriberHandler : IHandlePrescriber
    {
        private readonly IUserService userService;

        public PrescriberHandler(IUserService userService)
        {
            this.userService = userService;
        }

        public Prescriber GetPrescriber(User user)
        {
            return new Prescriber(user);
        }

        /// <summary>
        /// A null prescriber comes back as null, and one whose Id already equals userId comes back
        /// unchanged. Only a mismatch triggers a lookup by id.
        /// </summary>
        public Prescriber GetPrescriberIfDifferent(Prescriber prescriber, Guid userId)
        {
            if (prescriber != null && prescriber.Id != userId)
            {
                return new Prescriber(userService.GetUserById(userId));
            }

            return prescriber;
        }

        /// <summary>
        /// The prescriber is dereferenced at once, so it must not be null.
        /// </summary>
        public Prescriber GetLocalPrescriberIfExists(Prescriber prescriber)
        {
            if (!prescriber.IsLocal)
            {
                var username = prescriber.Username;

                if (!string.IsNullOrEmpty(username))
                {
                    var user = userService.GetUserByUsername(username);

                    if (user != null)
                    {
                        return new Prescriber(user);
                    }

                    // The username is not found locally, so a new prescriber is built from just
                    // the name and Hpr.
                    return new Prescriber(prescriber.Name, prescriber.Hpr);
                }
            }

            // Reached for local prescribers and for those with a null or empty username.
            return prescriber;
        }
    }
}
