/*
 * Declares builders that produce a Samstemming for a PatientItem from three input shapes, plus a
 * cave-only builder, a refresh that returns SamstemmingLibPair items, and a bool check for
 * unhandled cave.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Common.DataModel.M912.V2018_07_01;
using System;
using System.Collections.Generic;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Prepares a samstemming list
    /// </summary>
    public interface IPrepareSamstemmingList
    {
        /// <summary>
        /// The overloads differ in parameter count and types: seven parameters for an M912 plus an
        /// M96 MsgHead, five for an M25Item with M96 VibItems, and three for a list of M25
        /// MsgHeads.
        /// </summary>
        Common.DataModel.Samstemming PrepareList(PatientItem patient, M912 m912Message, MsgHead m96Message, bool isRegisteringAsLibansvarlig, IList<string> refNumbers, bool isAsync, List<DischargeHandlingResult> changedPrescriptions);
        Common.DataModel.Samstemming PrepareList(PatientItem patient, M25Item m25, IList<VibItem> m96Items, bool fromKj, List<DischargeHandlingResult> changedPrescriptions);
        Common.DataModel.Samstemming PrepareList(PatientItem patient, List<MsgHead> m25s, IList<VibItem> incomingVibItems);
        Common.DataModel.Samstemming PrepareOnlyCaveList(Guid patientId, M25Item m25, string mdHerId, string mdHprId);
        IList<SamstemmingLibPair> RefreshCaveForLibPairs(List<SamstemmingLibPair> items, Guid patientId);
        bool PllHasUnhandledCave(Guid patientId, M25Item m25, string mdHerId);
    }
}
