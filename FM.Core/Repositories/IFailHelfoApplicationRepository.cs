/*
 * Sets a failed flag, true or false, for one document Guid.
 */
using System;

namespace FM.Core.Repositories
{
    public interface IFailHelfoApplicationRepository
    {
        void SetFailedHelfoApplication(Guid documentId, bool failed);
    }
}
