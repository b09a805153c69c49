/*
 * Carries out actions on samstemming row pairs, either through PerformAction with the action named
 * as a string or through separate Add, Stop, Accept, Reject, Update, Recall and RemoveLocal steps.
 * The session state belongs to the caller: the items recalled in this session and the resept ids
 * to remove are passed as list references, so any change made to them is visible to the caller.
 * updateSamstemming is the caller's callback taking two rows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using FM.Client.ViewModel.HelperClasses.S00;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    public interface ILibSamstemmingActionHandler
    {
        /// <summary>
        /// The action arrives as a string, so an unknown or misspelt name cannot be caught by the
        /// compiler; the last three flags default to false.
        /// </summary>
        void PerformAction(SamstemmingRowViewer pair, string action, Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming, IList<SamstemmingItem> itemsRecalledInThisSession, IList<string> reseptIdsToRemove, bool hasPatientDischarge, List<SamstemmingRowViewer> list, bool isReplacingLocalLib, bool isRegisteringAsLibAnsvarlig = false, bool automaticOperation = false, bool replacingLib = false);
        /// <summary>
        /// Takes currentMedications as a concrete List and has no lib responsibility flag.
        /// </summary>
        void Add(SamstemmingRowViewer pair, List<LibItemInfo> currentMedications, IList<string> reseptIdsToRemove, IList<SamstemmingItem> itemsRecalledInThisSession, Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming, bool hasPatientDischarge);
        /// <summary>
        /// Stop, Update and the row form of Recall return a bool; Add, Accept, Reject and
        /// RemoveLocal do not.
        /// </summary>
        bool Stop(SamstemmingRowViewer pair, IList<SamstemmingItem> itemsRecalledInThisSession, IList<string> reseptIdsToRemove, bool isRegisteringAsLibAnsvarlig, bool hasPatientDischarge);
        void Accept(SamstemmingRowViewer pair, List<SamstemmingRowViewer> localList, IList<SamstemmingItem> itemsRecalledInThisSession, IList<string> reseptIdsToRemove, bool isRegisteringAsLibAnsvarlig, bool hasPatientDischarge);
        /// <summary>
        /// rejectChain must be given, while replacingLib defaults to false.
        /// </summary>
        void Reject(SamstemmingRowViewer pair, IList<SamstemmingItem> itemsRecalledInThisSession, Action<SamstemmingRowViewer, SamstemmingRowViewer> updateSamstemming, bool hasPatientDischarge, bool rejectChain, bool replacingLib = false);
        bool Update(SamstemmingRowViewer pair, List<SamstemmingRowViewer> list, IList<SamstemmingItem> itemsRecalledInThisSession, IList<string> reseptIdsToRemove, bool isRegisteringAsLibAnsvarlig, bool hasPatientDischarge, bool isReplacingLib);
        bool Recall(SamstemmingRowViewer pair, IList<SamstemmingItem> recallInSession);
        /// <summary>
        /// Overload for a single item viewer; it returns nothing, unlike the row form.
        /// </summary>
        void Recall(SamstemmingItemViewer item, IList<SamstemmingItem> recallInSession);
        void RemoveLocal(SamstemmingRowViewer pair, IList<string> reseptIdsToRemove, bool isReplacingLib);
    }
}
