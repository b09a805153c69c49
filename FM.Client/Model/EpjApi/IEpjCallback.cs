/*
 * One callback per start action, each given a CallbackSpec; the inbox callback also gets a list of
 * patient identifier strings.
 */
using System.Collections.Generic;

namespace FM.Client.Model.EpjApi
{
    public interface IEpjCallback
    {
        void StartPasientCallback(CallbackSpec callbackSpec);
        void StartInboxCallback(CallbackSpec callbackSpec, IList<string> patientXxxIdentifiers);
        void StartCaveCallback(CallbackSpec callbackSpec);
    }
}
