/*
 * Works out, for each medication in an interaction check, whether the interaction or its treatment
 * was already handled and by whom, then records the result on an InteractionCheckResult. dxy
 * builds a MedicationAScope and runs every entry of medicationAList through a lazy LINQ chain.
 * FindHandledInteraction pairs the entry with a matching handled-interaction tuple,
 * FindHandledTreatment adds a matching handled treatment, and later steps, including dyd, attach a
 * handler name. aar, HandledTreatmentBScope and dyc repeat the same lookups on dy-based pairs for
 * a second medication. All scopes read the handledInteractions, handledTreatments and db reached
 * through dxs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class InteractionRepository : IInteractionRepository
    {
        private sealed partial class aap
        {
            /// <summary>
            /// x.Item3 is the Guid matched against handled records alongside each medication's own
            /// Guid, and Item4 collects the outcome.
            /// </summary>
            internal void dxy(Tuple<string, string, Guid?, InteractionCheckResult> x)
            {
                // FindHandledInteraction and FindHandledTreatment read x and owner from this
                // object, so both fields are set before the query is built.
                InteractionRepository.MedicationAScope scope = new InteractionRepository.MedicationAScope();
                scope.owner = this;
                scope.x = x;

                // The query is deferred, so nothing is searched until an AddRange below enumerates
                // it. Each enumeration repeats every FirstOrDefault scan and any
                // GetUserFullname(db) call. The ?? assignments create each cached delegate once
                // and reuse it on later calls.
                var medicationBList = this.medicationAList
                    .Select(scope.FindHandledInteraction)
                    .Select(scope.FindHandledTreatment)
                    .Select(InteractionRepository.aac.duo ??
                            (InteractionRepository.aac.duo = InteractionRepository.aac.dsu.dwt))
                    .Select(this.dxs.dyb ?? (this.dxs.dyb = this.dxs.dyd))
                    .Select(InteractionRepository.aac.dup ??
                            (InteractionRepository.aac.dup = InteractionRepository.aac.dsu.dwu))
                    .Select(InteractionRepository.aac.duq ??
                            (InteractionRepository.aac.duq = InteractionRepository.aac.dsu.dwv));
                // The flags are OR-ed, so one already set by an earlier call on the same result
                // object stays true; only the flag matching severity can newly turn on.
                scope.x.Item4.HasRedInteraction =
                    scope.x.Item4.HasRedInteraction || severity == InteractionWarning.InteractionSeverity.Red;
                scope.x.Item4.HasOrangeInteraction =
                    scope.x.Item4.HasOrangeInteraction || severity == InteractionWarning.InteractionSeverity.Orange;
                scope.x.Item4.HasGreenInteraction =
                    scope.x.Item4.HasGreenInteraction || severity == InteractionWarning.InteractionSeverity.Green;
                // The severities are compared for equality, so at most one of the three AddRange
                // calls runs and the query is enumerated at most once per call.
                if (severity == InteractionWarning.InteractionSeverity.Red)
                    scope.x.Item4.InteractsRedAgainst.AddRange(medicationBList.Select(this.dxs.dxz.cjr));
                if (severity == InteractionWarning.InteractionSeverity.Orange)
                    scope.x.Item4.InteractsOrangeAgainst.AddRange(medicationBList.Select(this.dxs.dxz.cjs));
                // Because of this early return, the green list is filled only when severity is
                // Green.
                if (severity != InteractionWarning.InteractionSeverity.Green)
                    return;
                scope.x.Item4.InteractsGreenAgainst.AddRange(medicationBList.Select(this.dxs.dxz.cjt));
            }
        }

        /// <summary>
        /// Holds the state for one check: the handled-interaction tuples, the handled treatments,
        /// the data context used to resolve user names, and delegates cached for reuse.
        /// </summary>
        private sealed class aaq
        {
            /// <summary>
            /// Item2 and Item3 hold the two medication Guids, which the matchers accept in either
            /// order; Item5 is the name that dyc and dyd return.
            /// </summary>
            public IList<Tuple<string, Guid, Guid, string, string, DateTime?, bool>> handledInteractions;
            public List<InteractionTreatmentsHandledEntity> handledTreatments;
            public FmDataContext db;
            public InteractionRepository dxz;
            public Func<eb<dz<dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                InteractionTreatmentsHandledEntity>, string>, ec<eb<dz<dy<Tuple<string, Guid?>, Tuple<string, Guid,
                    Guid, string, string, DateTime?, bool>>, InteractionTreatmentsHandledEntity>, string>, string>> dya;
            /// <summary>
            /// dxy assigns dyd to dyb on first use.
            /// </summary>
            public Func<eb<dz<ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                InteractionTreatmentsHandledEntity>, string>, ec<eb<dz<ef<Tuple<string, Guid?>, Tuple<string, Guid,
                    Guid, string, string, DateTime?, bool>>, InteractionTreatmentsHandledEntity>, string>, string>> dyb;

            /// <summary>
            /// Names the handler for a dy-based item. It first uses handledInteraction.Item5 when a
            /// handled interaction was paired, then the full name of the handled treatment's
            /// UserEntity looked up through db, and otherwise null. For example, no handled
            /// interaction plus a treatment with a user gives that user's full name.
            /// </summary>
            internal ec<eb<dz<dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                    InteractionTreatmentsHandledEntity>, string>, string> dyc(
                eb<dz<dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                    InteractionTreatmentsHandledEntity>, string> a)
            {
                return new ec<eb<dz<dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool
                    >>, InteractionTreatmentsHandledEntity>, string>, string>(a,
                    a.bwu().bwr().handledInteraction != null
                        ? a.bwu().bwr().handledInteraction.Item5
                        : (a.bwu().handledTreatment != null && a.bwu().handledTreatment.UserEntity != null
                            ? a.bwu().handledTreatment.UserEntity.GetUserFullname(this.db)
                            : (string) null));
            }

            /// <summary>
            /// Uses the same name priority as dyc, for the ef-based items built on the medication-A
            /// path in dxy.
            /// </summary>
            internal ec<eb<dz<ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                    InteractionTreatmentsHandledEntity>, string>, string> dyd(
                eb<dz<ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                    InteractionTreatmentsHandledEntity>, string> a)
            {
                return new ec<eb<dz<ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>
                    >, InteractionTreatmentsHandledEntity>, string>, string>(a,
                    a.bwu().bwr().handledInteraction != null
                        ? a.bwu().bwr().handledInteraction.Item5
                        : (a.bwu().handledTreatment != null && a.bwu().handledTreatment.UserEntity != null
                            ? a.bwu().handledTreatment.UserEntity.GetUserFullname(this.db)
                            : (string) null));
            }
        }

        /// <summary>
        /// Counterpart of MedicationAScope for a second medication: dyf pairs it with a handled
        /// interaction and dyg with a handled treatment, both read from dye.dxs.
        /// </summary>
        private sealed class aar
        {
            public Tuple<string, string, Guid?, InteractionCheckResult> x;
            public InteractionRepository.aap dye;

            internal dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>> dyf(
                Tuple<string, Guid?> medicationB)
            {
                // Takes the first handled interaction whose two Guids equal x.Item3 and
                // medicationB.Item2 in either order; when none matches, the pair holds null.
                var handledInteraction =
                    this.dye.dxs.handledInteractions.FirstOrDefault((Func<Tuple<string, Guid, Guid, string, string,
                        DateTime?, bool>, bool>) (handledInteraction =>
                    {
                        if ((Guid?) handledInteraction.Item2 == this.x.Item3 &&
                            (Guid?) handledInteraction.Item3 == medicationB.Item2)
                            return true;
                        if ((Guid?) handledInteraction.Item2 == medicationB.Item2)
                            return (Guid?) handledInteraction.Item3 == this.x.Item3;
                        return false;
                    }));
                return new dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>(
                    medicationB, handledInteraction);
            }

            internal dz<dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                InteractionTreatmentsHandledEntity> dyg(
                dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>> a)
            {
                // Matches needs both owner.x and the paired medication, so both are stored on the
                // scope first.
                InteractionRepository.HandledTreatmentBScope scope = new InteractionRepository.HandledTreatmentBScope();
                scope.owner = this;
                scope.medication = a;

                // FirstOrDefault follows list order, so when several treatments match, the
                // earliest one wins.
                InteractionTreatmentsHandledEntity handledTreatment =
                    this.dye.dxs.handledTreatments.FirstOrDefault(scope.Matches);
                return new dz<dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                    InteractionTreatmentsHandledEntity>(scope.medication, handledTreatment);
            }
        }

        private sealed class HandledTreatmentBScope
        {
            public dy<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>> medication;
            public InteractionRepository.aar owner;

            /// <summary>
            /// A treatment matches when its TreatmentId equals either x.Item3 or this medication's
            /// Guid.
            /// </summary>
            internal bool Matches(InteractionTreatmentsHandledEntity y)
            {
                if (y.TreatmentId == (Guid?) this.owner.x.Item3)
                    return true;
                return y.TreatmentId == (Guid?) this.medication.medicationB.Item2;
            }
        }

        /// <summary>
        /// Supplies the per-medication steps of dxy, with the same matching rules as aar but
        /// producing ef pairs.
        /// </summary>
        private sealed class MedicationAScope
        {
            public Tuple<string, string, Guid?, InteractionCheckResult> x;
            public InteractionRepository.aap owner;

            internal ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>> FindHandledInteraction(
                Tuple<string, Guid?> medicationA)
            {
                var handledInteraction =
                    this.owner.dxs.handledInteractions.FirstOrDefault((Func<Tuple<string, Guid, Guid, string, string,
                        DateTime?, bool>, bool>) (handledInteraction =>
                    {
                        // Example: a record (G1, G2) matches x.Item3 = G1 with medicationA.Item2 =
                        // G2 here, and the reversed record (G2, G1) matches through the next
                        // check. A null x.Item3 or medicationA.Item2 never matches, because the
                        // record Guids are non-nullable.
                        if ((Guid?) handledInteraction.Item2 == this.x.Item3 &&
                            (Guid?) handledInteraction.Item3 == medicationA.Item2)
                            return true;
                        if ((Guid?) handledInteraction.Item2 == medicationA.Item2)
                            return (Guid?) handledInteraction.Item3 == this.x.Item3;
                        return false;
                    }));
                return new ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>(
                    medicationA, handledInteraction);
            }

            /// <summary>
            /// Adds the first handled treatment whose TreatmentId equals x.Item3 or medicationA's
            /// Guid, or null when none matches.
            /// </summary>
            internal dz<ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                    InteractionTreatmentsHandledEntity>
                FindHandledTreatment(ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>> a)
            {
                InteractionRepository.HandledTreatmentAScope scope = new InteractionRepository.HandledTreatmentAScope();
                scope.owner = this;
                scope.medication = a;

                InteractionTreatmentsHandledEntity handledTreatment =
                    this.owner.dxs.handledTreatments.FirstOrDefault(scope.Matches);
                return
                    new dz<ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>>,
                        InteractionTreatmentsHandledEntity>(scope.medication, handledTreatment);
            }
        }

        private sealed class HandledTreatmentAScope
        {
            public ef<Tuple<string, Guid?>, Tuple<string, Guid, Guid, string, string, DateTime?, bool>> medication;
            public InteractionRepository.MedicationAScope owner;

            /// <summary>
            /// The x.Item3 test comes first, so a treatment recorded against the checked Guid
            /// matches no matter which medication is being paired.
            /// </summary>
            internal bool Matches(InteractionTreatmentsHandledEntity y)
            {
                if (y.TreatmentId == (Guid?) this.owner.x.Item3)
                    return true;
                return y.TreatmentId == (Guid?) this.medication.medicationA.Item2;
            }
        }

        /// <summary>
        /// Carries only a patient id and a data context and has no methods of its own.
        /// </summary>
        private sealed class abe
        {
            public Guid patientId;
            public FmDataContext db;
        }
    }
}
