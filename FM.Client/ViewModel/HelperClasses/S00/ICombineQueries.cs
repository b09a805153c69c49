/*
 * Runs a combined lookup of a patient's medications that returns a CombinedLookupResponse.
 * ProcessM911AndM95Response feeds such a response to two handlers: one for the M95 RfResponse part
 * and one for the M911 LookupResponse part.
 */
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Client.ViewModel.HelperClasses.Common;
using System.ServiceModel;
using CefSharp;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public interface ICombineQueries
    {
        /// <summary>
        /// The handler types match those of ProcessM911AndM95Response, so the same handlers can be
        /// used to process a response later.
        /// </summary>
        CombinedLookupResponse LookupPatientMedications(IContext context, bool consentNeeded,
            ConsentValue consentForKjLookup,
            System.Action<RfResponse, bool> m95ResponseHandler,
            System.Action<LookupResponse, bool, List<string>> m911ResponseHandler);
        void ProcessM911AndM95Response(CombinedLookupResponse lookupResponse,
        System.Action<RfResponse, bool> m95ResponseHandler, System.Action<LookupResponse, bool, List<string>> m911ResponseHandler);
    }
}
