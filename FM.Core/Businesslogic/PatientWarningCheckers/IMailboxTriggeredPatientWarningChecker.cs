using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Businesslogic.PatientWarningCheckers
{
    /// <summary>
    /// A patient warning checker fed by an inbox notice about one prescription (M6/M8 received).
    /// </summary>
    public interface IMailboxTriggeredPatientWarningChecker
    {
        IEnumerable<PatientWarning> Check(MailBoxItem mailBoxItem, VibItem vibItem);
    }
}
