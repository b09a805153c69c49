/*
 * Holds a serializable list of Reason objects and works out, from their ReasonType values, which
 * Actions a caller may take. The constructor, AddReason and AddReasons all append to the same list
 * and ignore a null argument. AllowedActions rebuilds the inherited allowedActions collection from
 * the current reasons on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class OutdatedRefusjonWarning : DataWarning
    {
        /// <summary>
        /// Marked DataMember so the reasons travel with the serialized warning; the public
        /// properties only read from this list.
        /// </summary>
        [DataMember]
        private List<Reason> reasonInstances = new List<Reason>();

        /// <summary>
        /// Builds a new list of types on each call, keeping duplicates and insertion order.
        /// </summary>
        public virtual IEnumerable<ReasonType> Reasons  => reasonInstances.Select(reason => reason.ReasonType).ToList();

        /// <summary>
        /// Returns the live list, so edits made through it change what Reasons and AllowedActions
        /// report.
        /// </summary>
        public IList<Reason> ReasonInstances => reasonInstances;

        /// <summary>
        /// A null sequence leaves the warning with no reasons.
        /// </summary>
        public OutdatedRefusjonWarning(IEnumerable<Reason> reasons)
        {
            if (reasons == null)
            {
                return;
            }

            reasonInstances.AddRange(reasons);
        }

        public void AddReason(Reason reason)
        {
            if (reason == null)
            {
                return;
            }
            reasonInstances.Add(reason);
        }

        public void AddReasons(IEnumerable<Reason> reasons)
        {
            if (reasons == null)
            {
                return;
            }
            reasonInstances.AddRange(reasons);
        }

        /// <summary>
        /// Example: with only M12Expired the result is RenewWithChange, Update, UpdateWithChange,
        /// ImportWithChange and Cancel. Adding RefCodeInvalid also drops Update. ConditionAdded or
        /// ConditionRemoved alone leave all seven actions.
        /// </summary>
        public override IList<Actions> AllowedActions
        {
            get
            {
                // Clearing first stops repeated reads from piling up duplicates; every read
                // returns the same collection instance.
                allowedActions.Clear();
                allowedActions.Add(Actions.Renew);
                allowedActions.Add(Actions.RenewWithChange);
                allowedActions.Add(Actions.Update);
                allowedActions.Add(Actions.UpdateWithChange);
                allowedActions.Add(Actions.Import);
                allowedActions.Add(Actions.ImportWithChange);
                allowedActions.Add(Actions.Cancel);
                
                bool isExpired    = Reasons.Contains(ReasonType.M12Expired);
                // ConditionNotMet counts as an error, so it removes Update as well, which
                // M12Expired alone does not.
                bool containsError = Reasons.Contains(ReasonType.RefCodeInvalid) || Reasons.Contains(ReasonType.DifferentCodingSystem) || Reasons.Contains(ReasonType.ConditionNotMet);

                if (isExpired || containsError)
                {
                    allowedActions.Remove(Actions.Renew);
                    allowedActions.Remove(Actions.Import);
                }

                if (containsError)
                {
                    allowedActions.Remove(Actions.Update);
                }

                return allowedActions;
            }
        }

        /// <summary>
        /// The KnownType entries let the serializer read and write these subclasses when they sit
        /// in a List&lt;Reason&gt;.
        /// </summary>
        [KnownType(typeof(ConditionAddedReason))]
        [KnownType(typeof(ConditionRemovedReason))]
        [KnownType(typeof(ConditionNotMetReason))]
        [DataContract]
        public class Reason
        {
            /// <summary>
            /// Each subclass passes a fixed ReasonType to this constructor, so the type always
            /// matches the subclass.
            /// </summary>
            public Reason(ReasonType reasonType)
            {
                ReasonType = reasonType;
            }
            [DataMember]
            public ReasonType ReasonType { get; private set; }
        }

        [DataContract]
        public class ConditionAddedReason : Reason
        {
            /// <summary>
            /// Stores the given list reference without copying it.
            /// </summary>
            public ConditionAddedReason(string newCondition, IList<string> otherConditions)
                : base(ReasonType.ConditionAdded)
            {
                NewCondition = newCondition;
                OtherConditions = otherConditions;
            }
            [DataMember]
            public string NewCondition { get; private set; }
            [DataMember]
            public IList<string> OtherConditions { get; private set; }
        }

        [DataContract]
        public class ConditionRemovedReason : Reason
        {
            public ConditionRemovedReason(string removedCondition)
                : base(ReasonType.ConditionRemoved)
            {
                RemovedCondition = removedCondition;
            }
            [DataMember]
            public string RemovedCondition { get; private set; }
        }

        [DataContract]
        public class ConditionNotMetReason : Reason
        {
            public ConditionNotMetReason(string conditionNotMet)
                : base(ReasonType.ConditionNotMet)
            {
                ConditionNotMet = conditionNotMet;
            }

            [DataMember]
            public string ConditionNotMet { get; private set; }
        }

        /// <summary>
        /// NewConditionAdded and DifferentSystemRefusjon get 6 and 7 by C# enum numbering. No
        /// subclass here sets them, and AllowedActions does not check them.
        /// </summary>
        [DataContract]
        public enum ReasonType
        {
            [EnumMember]
            RefCodeInvalid          = 0x0,
            [EnumMember]
            ConditionNotMet         = 0x1,
            [EnumMember]
            ConditionAdded          = 0x2,
            [EnumMember]
            ConditionRemoved        = 0x3,
            [EnumMember]
            M12Expired              = 0x4,
            [EnumMember]
            DifferentCodingSystem   = 0x5,
            [EnumMember]
            NewConditionAdded,
            [EnumMember]
            DifferentSystemRefusjon
        }
    }
}
