/*
 * Declares the handling steps that produce a LookupResponse: from an RF lookup, from external
 * prescriptions, or from cave processing. It also declares refreshing cave items on a list of
 * SamstemmingLibPair.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Client.Model
{
    public interface IProcessSamstemmingService
    {
        /// <summary>
        /// m95SessionId is nullable while the m911 message id is a string, and the reference
        /// numbers arrive as a list beside two bool flags.
        /// </summary>
        LookupResponse HandleRfLookup(string m911MsgId, Guid? m95SessionId, Guid patientId, bool isRegisteringAsLibResponsible, bool isAutomaticLookup,
                                      IList<string> referenceNumbers);

        LookupResponse HandleFromExternalPrescriptions(Guid patientId, bool isAutomaticLookup, bool isRegisteringAsLibResponsible);

        /// <summary>
        /// Does basic lookup/samstemming from LibView POV. Checks cave and KJP.
        /// </summary> 
        LookupResponse ProcessCaveSamstemming(Guid patientId,
            bool isRegisteringAsLibResponsible,
            string mdHerId,
            string mdHprId);
        /// <summary>
        /// Takes a List and returns an IList of the same SamstemmingLibPair element type, with a
        /// Guid id.
        /// </summary>
        IList<SamstemmingLibPair> RefreshCaveItemsForPairs(List<SamstemmingLibPair> libItems, Guid id);
    }
}
