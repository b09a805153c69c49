/*
 * Remembers the user id and ward id of the last login in static fields, so all instances share one
 * record, and reports whether a later login matches both values.
 */
namespace FM.Client.Model
{
    using System;

    public class LastLoggedInUser : ILastLoggedInUser
    {
        private static Guid lastUserId;

        private static string lastWardId;

        public bool IsEqualToUser(Guid userId, string wardId)
        {
            return userId == lastUserId
                   && wardId == lastWardId;
        }

        public void UpdateLastLoggedInUser(Guid userId, string wardId)
        {
            lastUserId = userId;
            lastWardId = wardId;
        }
    }
}
