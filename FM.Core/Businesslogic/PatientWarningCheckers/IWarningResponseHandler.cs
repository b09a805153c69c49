using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Businesslogic.PatientWarningCheckers
{
    /// <summary>
    /// Carries out the user's answer to a warning; returns the prescription that is active
    /// afterwards when the answer changed it, otherwise null.
    /// </summary>
    public interface IWarningResponseHandler
    {
        VibItem HandleResponse(Warning warning, Response response);
    }
}
