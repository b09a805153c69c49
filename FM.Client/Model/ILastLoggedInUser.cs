/*
 * Compares and records the last logged-in user as a user id and ward id pair.
 */
using System;

namespace FM.Client.Model
{
    public interface ILastLoggedInUser
    {
        bool IsEqualToUser(Guid userId, string wardId);
        void UpdateLastLoggedInUser(Guid userId, string wardId);
    }
}
