using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework.Samstemming;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// When the samstemming screens open. Registering as the LIB responsible always goes through them. Otherwise the
    /// medication list is shown when a received item differs from the local one or has none; an automatic lookup
    /// does not open it for local items that the exchange does not hold. The CAVE list is shown when a received
    /// CAVE record is unhandled (IDetermineCaveActions); an automatic core record lookup does not open it, and an
    /// async M25 only for a patient whose multidose doctor is a local user, who is the one notified. An async M25.2
    /// waits for the doctor instead of being processed when that doctor is local and an earlier list already waits
    /// for samstemming.
    /// </summary>
    public class KnowWhenToShowSamstemming : IKnowWhenToShowSamstemming
    {
        private readonly IDetermineCaveActions determineCaveActions;

        public KnowWhenToShowSamstemming(IDetermineCaveActions determineCaveActions)
        {
            this.determineCaveActions = determineCaveActions;
        }

        public bool CaveSamstemmingShouldBeShown(PatientItem patient, Common.DataModel.Samstemming samstemming, bool isAsync, bool isRegisteringAsLibResponsible, bool isAutomaticKjLookup)
        {
            var cave = samstemming?.CaveItems;
            if (cave == null || !cave.Any())
            {
                return false;
            }

            if (isRegisteringAsLibResponsible)
            {
                return true;
            }

            if (isAutomaticKjLookup || (isAsync && patient?.CurrentMultidoseDoctor?.LocalUser == null))
            {
                return false;
            }

            return cave.Any(pair => determineCaveActions.IsExternalUnhandled(pair));
        }

        public bool LibSamstemmingShouldBeShown(PatientItem patient, bool isRegisteringAsLibResponsible, LookupResponse response, bool isAutomaticLookup)
        {
            if (isRegisteringAsLibResponsible)
            {
                return true;
            }

            var pairs = response?.Samstemming?.LibItems;
            if (pairs == null)
            {
                return false;
            }

            return pairs.Any(pair => !pair.AreEqual && (pair.External != null || !isAutomaticLookup));
        }

        public bool AsyncM25MessageShouldTriggerSamstemming(PatientItem patient, MsgHead message)
        {
            return patient?.CurrentMultidoseDoctor?.LocalUser != null && message != null &&
                   patient.PendingActions != null && patient.PendingActions.Any(action => action.V == PatientPendingActions.LibSamstemming.V);
        }
    }
}
