/*
 * Question handling for VibItems fed by EnkeltoppforingLIB entries. It processes questions with an
 * optional M251 date and answers them automatically, for stopped items, when linking a local item
 * to a remote one, or when adding. It can also reject inclusion in Lib for a Sporsmal list and HER
 * id.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public interface IProcessAndAutomaticallyAnswerQuestions
    {
        /// <summary>
        /// The only member that returns a value, a bool; m251Date may be null.
        /// </summary>
        bool ProcessQuestions(VibItem vibItem, EnkeltoppforingLIB enkeltoppforingLIB, DateTime? m251Date);
        void AnswerAutomatically(VibItem item, PrescriptionQuestion question);
        void AnswerForStopped(VibItem vibItem, EnkeltoppforingLIB eVib, DateTime stopDate);
        void RejectIncludeInLib(EnkeltoppforingLIB ret, IList<Sporsmal> questions, string herId);
        void AnswerWhenLinking(VibItem localVibItem, VibItem remoteVibItem, string comment, bool asHeadOfChain);
        void AnswerWhenAdd(VibItem item);
    }
}
