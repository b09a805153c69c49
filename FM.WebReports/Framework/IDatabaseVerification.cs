/*
 * Checks a set of connection strings, returning a bool and exposing an error message.
 */
using System.Collections.Generic;

namespace FM.WebReports.Framework
{
    public interface IDatabaseVerification
    {
        bool Verify(IEnumerable<string> connectionStrings);
        string ErrorMessage { get; }
    }
}
