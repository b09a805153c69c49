/*
 * Exposes a nullable send timeout and three configuration flags; being IDisposable, its owner must
 * dispose it.
 */
using System;

namespace FM.Client.Model
{
    public interface IAnonymousConfigurationService : IDisposable
    {
        int? ServiceSendTimeout();
        bool ReadOnlyUsersCanSkrivCave { get; }

        bool IsStagingMode { get; }

        bool IsPatientXxxIdRequired { get; }
    }
}
