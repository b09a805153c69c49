using System.Collections.Generic;

namespace VALMEBEX.WebReports.Framework
{
    public interface IDatabaseVerification
    {
        bool Verify(IEnumerable<string> connectionStrings);
        string ErrorMessage { get; }
    }
}
