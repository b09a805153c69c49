/*
 * Sends Rf queries and reports their results through handlers the caller supplies. M97 works per
 * prescription id, either signed in a batch or sent singly. M911 with M95 goes out as a full or a
 * limited query, each with a plain form and a WithHandling form. Two get-only flags show whether
 * an M95 or an M911 is in flight. The latest lookup info, later M95 processing after samstemming
 * and the M95 session id complete the set.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S09;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using Task = System.Threading.Tasks.Task;

namespace FM.Client.ViewModel.HelperClasses.S00
{
    public interface IRfQueryHandler
    {
        /// <summary>
        /// Batch form: the handler receives a string, delivery details and a nullable bool, and the
        /// method itself returns nothing.
        /// </summary>
        void SignAndSendM97Messages(
            IContext context,
            IList<string> prescriptionRfIds,
            Action<string, IList<DeliveryDetail>, bool?> signAndSendM97ResponseHandler);

        /// <summary>
        /// Single form for one Rf id; its handler receives the raw M97Response instead.
        /// </summary>
        void SendM97(
            IContext context,
            string prescriptionRfId,
           System.Action<M97Response> m97ResponseHandler);

        /// <summary>
        /// Returns a bool; the lookup handler comes before the M95 handler in this parameter list.
        /// </summary>
        bool SendM911AndM95(
            IContext context,
            IList<string> referenceNumbers,
            bool forceSending,
            bool isRegisteringAsLibAnsvarlig,
            bool isAutomaticLookup,
            System.Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler,
            System.Action<RfResponse, bool> m95ResponseHandler
        );

        /// <summary>
        /// Takes the same parameters as SendM911AndM95, so callers can switch between the two
        /// without other changes.
        /// </summary>
        bool SendM911AndM95WithHandling(
            IContext context,
            IList<string> referenceNumbers,
            bool forceSending,
            bool isRegisteringAsLibAnsvarlig,
            bool isAutomaticLookup,
            System.Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler,
            System.Action<RfResponse, bool> m95ResponseHandler
        );

        /// <summary>
        /// Drops isRegisteringAsLibAnsvarlig and puts the M95 handler before the lookup handler,
        /// the reverse of SendM911AndM95, so take care when matching arguments by position.
        /// </summary>
        bool SendLimitedQuery(IContext context,
            IList<string> referenceNumbers,
            bool forceSending,
            bool isAutomaticLookup,
            System.Action<RfResponse, bool> m95ResponseHandler,
            Action<LookupResponse, bool, IList<string>> rfLookupResponseHandler
        );

        /// <summary>
        /// Same parameter order as SendLimitedQuery, but the handlers are named processM95Response
        /// and processM911Response.
        /// </summary>
        bool SendLimitedQueryWithHandling(IContext context,
           IList<string> referenceNumbers,
           bool forceSending,
           bool isAutomaticLookup,
           System.Action<RfResponse, bool> processM95Response,
           Action<LookupResponse, bool, IList<string>> processM911Response
           );

        /// <summary>
        /// Get-only on this interface, so callers can read these flags but cannot clear them.
        /// </summary>
        bool M95IsBeingSent { get; }
        bool M911IsBeingSent { get; }
        /// <summary>
        /// Returns two unnamed flags in a Tuple, read as Item1 and Item2.
        /// </summary>
        Tuple<bool, bool> GetLatestRfLookupInfo(IContext context);
        /// <summary>
        /// Takes the patient id, whether M251 and M252 were included, whether to show M95 alerts,
        /// and the reference numbers, together with the handler for the RfResponse.
        /// </summary>
        void ProcessM95ResponseAfterSamstemming(
                System.Action<RfResponse, bool> m95ResponseHandler,
                Guid patientId,
                bool includedM251,
                bool includedM252,
				bool showM95Alerts,
				IList<string> referenceNumbers);

        /// <summary>
        /// Sets the M95 session identifier; nothing is returned.
        /// </summary>
        void SetM95SessionId(Guid m95sessionIdentifier);
    }
}
