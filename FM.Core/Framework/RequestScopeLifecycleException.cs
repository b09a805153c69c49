/*
 * Message-only exception thrown when a request-scope cache is sought with no current scope.
 */
namespace FM.Core.Framework
{
    using System;

    public class RequestScopeLifecycleException : Exception
    {
        public RequestScopeLifecycleException(string message)
            : base(message)
        {
        }
    }
}
