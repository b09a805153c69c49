/*
 * Defines a data-contract hierarchy of warnings, all derived from MedicationWarning, plus a
 * container, DataWarnings, that carries a list of them next to a PrescriptionDiff. Each concrete
 * warning states which Actions a user may take. Most warnings fill the inherited action list once
 * in their constructor. OutdatedFestRecordWarning instead rebuilds its list from its stored
 * reasons every time it is read. Its nested Reason classes hold a ReasonType plus detail strings,
 * and define ordering and hashing through CompareTo and GetHashCode. ReasonComparer turns those
 * two methods into an equality comparer. The KnownType attributes let the serializer send and
 * restore subclasses through base-typed members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using FM.Common.Framework;
using FM.Common.Framework.I18N;

namespace FM.Common.DataModel.Warnings
{
    /// <summary>
    /// Abstract base for every warning that can sit in DataWarnings. The KnownType list names the
    /// subclasses the serializer accepts where a DataWarning is declared, so a new subclass sent
    /// through DataWarnings needs an entry here.
    /// </summary>
    [DataContract]
    [KnownType(typeof(HeadOfHistoryChainInM1PendingWarning))]
    [KnownType(typeof (InconsistentMedicationDataWarning))]
    [KnownType(typeof(OutdatedFestRecordWarning))]
    [KnownType(typeof(OutdatedRefusjonWarning))]
    [KnownType(typeof(InterventionMedicationWarning))]
    [KnownType(typeof(MissingDischargeDateWarning))]
    [KnownType(typeof(SlvWarning))]
    [KnownType(typeof(BloodsugarTestNumbersWarning))]
    [KnownType(typeof(MedicationConditionWarning))]
    [KnownType(typeof (StructuredDosingWarning))]
    [KnownType(typeof(StructuredDosingConversionWarning))]
    [KnownType(typeof(ProductCodeNotFoundInFest))]
    [KnownType(typeof(MedicationLifetimeWarning))]
    public abstract class DataWarning : MedicationWarning
    {
    }

    /// <summary>
    /// Serializable holder pairing a list of data warnings with the PrescriptionDiff they belong
    /// to.
    /// </summary>
    [DataContract]
    public class DataWarnings
    {
        /// <summary>
        /// Serialized directly as a data member, so deserialization restores the list's contents
        /// without going through AddDataWarnings.
        /// </summary>
        [DataMember]
        private readonly List<DataWarning> warnings = new List<DataWarning>();

        [DataMember]
        public PrescriptionDiff PrescriptionDiff { get; set; }

        /// <summary>
        /// Returns the live backing list, not a copy. Adding to or removing from the returned IList
        /// changes this object.
        /// </summary>
        public IList<DataWarning> Warnings
        {
            get { return warnings; }
        }

        /// <summary>
        /// Appends every item in order and keeps duplicates. Per List.AddRange, a null sequence
        /// throws ArgumentNullException rather than being ignored.
        /// </summary>
        public void AddDataWarnings(IEnumerable<DataWarning> dataWarnings)
        {
            warnings.AddRange(dataWarnings);
        }
        
        /// <summary>
        /// Deletes every warning the predicate accepts in one pass. List.RemoveAll throws
        /// ArgumentNullException for a null predicate.
        /// </summary>
        public void RemoveAll(Predicate<DataWarning> match)
        {
            warnings.RemoveAll(match);
        }
    }

    /// <summary>
    /// Warning whose text depends on which reasons were recorded. It allows the full set of seven
    /// actions.
    /// </summary>
    [DataContract]
    public sealed class InconsistentMedicationDataWarning : DataWarning
    {
        /// <summary>
        /// Adds seven actions to the inherited list, so this warning allows renewing, updating and
        /// importing, each with or without change, as well as cancelling.
        /// </summary>
        public InconsistentMedicationDataWarning()
        {
            AllowedActions.Add(Actions.Renew);
            AllowedActions.Add(Actions.RenewWithChange);
            AllowedActions.Add(Actions.Update);
            AllowedActions.Add(Actions.UpdateWithChange);
            AllowedActions.Add(Actions.Import);
            AllowedActions.Add(Actions.ImportWithChange);
            AllowedActions.Add(Actions.Cancel);
        }

        /// <summary>
        /// Serialized by member name through EnumMember. The explicit numbers fix each value when
        /// it is compared or cast to an integer.
        /// </summary>
        [DataContract]
        public enum ReasonType
        {
            [EnumMember]
            AtcCodeDifferent = 0,
            [EnumMember]
            NavnFormStyrkeDifferent = 1,
            [EnumMember]
            PackageSizeDifferent = 2,
            [EnumMember]
            InvalidIdFormat = 3,
            [EnumMember]
            NavnStyrkeFormChanged = 4,
            [EnumMember]
            AtcChanged = 5,
            [EnumMember]
            MerkevareIDNull = 6,
            [EnumMember]
            LegemiddelIDChanged = 7
        }

        /// <summary>
        /// May be null or empty. WarningText treats both cases like a mixed reason list.
        /// </summary>
        [DataMember]
        public IList<ReasonType> Reasons { get; set; }

        /// <summary>
        /// Picks the invalid-id text only when the list holds exactly one reason and that reason is
        /// InvalidIdFormat. For example, [InvalidIdFormat] gives the invalid-id text, while
        /// [InvalidIdFormat, AtcChanged], an empty list or null all give the general
        /// inconsistent-data text.
        /// </summary>
        public string WarningText
        {
            get
            {
                return Reasons != null && Reasons.Count == 1 && Reasons[0] == ReasonType.InvalidIdFormat
                    ? I18NProperties.Instance.S50InvalidIdFormatWarningText
                    : I18NProperties.Instance.S50InconsistentMedDataWarningText;
            }
        }
    }

    /// <summary>
    /// Warning with a fixed action set and no extra data.
    /// </summary>
    [DataContract]
    public sealed class HeadOfHistoryChainInM1PendingWarning : DataWarning
    {
        /// <summary>
        /// Allows five actions. Unlike InconsistentMedicationDataWarning, neither Import variant is
        /// allowed.
        /// </summary>
        public HeadOfHistoryChainInM1PendingWarning()
        {
            AllowedActions.Add(Actions.Renew);
            AllowedActions.Add(Actions.RenewWithChange);
            AllowedActions.Add(Actions.Update);
            AllowedActions.Add(Actions.UpdateWithChange);
            AllowedActions.Add(Actions.Cancel);
        }
    }

    /// <summary>
    /// Warning that keeps a list of Reason objects and derives both its reason types and its
    /// allowed actions from that list each time they are read.
    /// </summary>
    [DataContract]
    public class OutdatedFestRecordWarning : DataWarning
    {
        /// <summary>
        /// Serialized by name. Some names look alike, for example AtcCodeHasChanged (8) and
        /// AtcHasChanged (49), but they are separate values, and AllowedActions tests each one
        /// individually.
        /// </summary>
        [DataContract]
        public enum ReasonType
        {
            [EnumMember]
            SlvVarslingAdded = 0,
            [EnumMember]
            ConditionAdded = 1,
            [EnumMember]
            ConditionRemoved = 2,
            [EnumMember]
            ConditionNotMet = 3,
            [EnumMember]
            MedicationOutdated = 4,
            [EnumMember]
            MedicationUnregistered = 5,
            [EnumMember]
            MedicationTemporarilyNotAvailable = 6,
            [EnumMember]
            HandelsvareOutdated = 7,
            [EnumMember]
            AtcCodeHasChanged = 8,
            [EnumMember]
            NavnFormStyrkeHasChanged = 9,
            [EnumMember]
            ReseptGruppeHasChanged = 10,
            [EnumMember]
            LegemiddelFormKortHasChanged = 11,
            [EnumMember]
            PreparatTypeHasChanged = 12,
            [EnumMember]
            ForhandsregelInntakNoLongerValid = 13,
            [EnumMember]
            KortDoseNoLongerValid = 14,
            [EnumMember]
            MerkevareVarenavnHasChanged = 15,
            [EnumMember]
            MerkevareSortertVirkestoffMedStyrkeHasChanged = 16,
            [EnumMember]
            MerkevareRefVirkestoffHasChanged = 17,
            [EnumMember]
            MerkevareReseptGyldighetHasChanged = 18,
            [EnumMember]
            VirkestoffSortertVirkestoffMedStyrkeHasChanged = 19,
            [EnumMember]
            PakningPakningsInfoHasChanged = 20,
            [EnumMember]
            LegemiddelDoesNotExistInDb = 21,
            [EnumMember]
            InvalidIdFormat = 22,
            [EnumMember]
            ItemIsAliasForAnotherFestRecord = 23,
            [EnumMember]
            VarselFritekstAddedToMedication = 24,
            [EnumMember]
            VarselFritekstRemovedFromMedication = 25,
            [EnumMember]
            VarselFritekstNotFulfilledByMedication = 26,
            [EnumMember]
            InactiveLegemiddel = 27,
            [EnumMember]
            DatoUpToDateIsNotCurrent = 28,
            [EnumMember]
            DatoTypicalDurationOutdated = 29,
            [EnumMember]
            SalgsdatoErIkkeAktiv = 30,
            [EnumMember]
            VarselFritekstAddedToFestMedication = 31,
            [EnumMember]
            VirkestoffAtcKodeDddIeeChanged = 32,
            [EnumMember]
            LegemiddelNavnFormStyrkeChanged = 33,
            [EnumMember]
            LegemiddelForkskrivingsMaateChanged = 34,
            [EnumMember]
            LegemiddelFormAKortChanged = 35,
            [EnumMember]
            LegemiddelPreparatTypeKodeChanged = 36,
            [EnumMember]
            ForhandsregelIntakeMerknadChanged = 37,
            [EnumMember]
            FellesKortTekstDosering = 38,
            [EnumMember]
            MerkevareVarenavnChanged = 39,
            [EnumMember]
            MerkevareSortertVirkestoffMedStyrkeChanged = 40,
            [EnumMember]
            MerkevareReferanseVirkestoffChanged = 41,
            [EnumMember]
            MerkevareReseptGyldighetChanged = 42,
            [EnumMember]
            VirkestoffSortertVirkestoffMedStyrkeChanged = 43,
            [EnumMember]
            PakningPakningsInfoChanged = 44,
            [EnumMember]
            PakningPakningsTypeIkkeRegistrert = 45,
            [EnumMember]
            NotFoundInFest = 46,
            [EnumMember]
            ProductCodeNotFoundInFest = 47,
            [EnumMember]
            ErstattningsKodeError = 48,
            [EnumMember]
            AtcHasChanged = 49,
            [EnumMember]
            PakningsinfoHasChanged = 50,
            [EnumMember]
            LegemiddelIDHasChanged = 51,
            [EnumMember]
            ReseptMedikamentNoLongerOnMarket = 52,
            [EnumMember]
            SortertVirkestoffMedStyrkeHasChanged = 53,
            [EnumMember]
            VirkestoffInMedicinIsChanged = 54,
            [EnumMember]
            RefVirkestoffInMedicinIsChanged = 55,
            [EnumMember]
            LegemiddelformHasChanged = 56
        }

        /// <summary>
        /// Equality comparer, usable with LINQ Distinct or hash sets, that treats two reasons as
        /// equal when CompareTo returns 0.
        /// </summary>
        public class ReasonComparer : IEqualityComparer<Reason>
        {
            /// <summary>
            /// Dispatches to x's own override, so x must not be null. A null x throws
            /// NullReferenceException, while a null y makes the base comparison return -1, meaning
            /// not equal.
            /// </summary>
            public bool Equals(Reason x, Reason y)
            {
                return x.CompareTo(y) == 0;
            }

            /// <summary>
            /// Delegates to the reason's own hash, which in most subclasses is taken from its
            /// detail strings. Equal reasons therefore hash alike.
            /// </summary>
            public int GetHashCode(Reason obj)
            {
                return obj.GetHashCode();
            }
        }

        /// <summary>
        /// Base reason carrying only a ReasonType. The KnownType list lets the serializer restore
        /// each detailed subclass from the reasonInstances list.
        /// </summary>
        [DataContract]
        [KnownType(typeof(SlvVarslingAddedReason))]
        [KnownType(typeof(ConditionAddedReason))]
        [KnownType(typeof(ConditionRemovedReason))]
        [KnownType(typeof(ConditionNotMetReason))]
        [KnownType(typeof(MedicationOutdatedReason))]
        [KnownType(typeof(MedicationUnregisteredReason))]
        [KnownType(typeof(MedicationTemporarilyNotAvailableReason))]
        [KnownType(typeof(HandelsvareOutdatedReason))]
        [KnownType(typeof(ReseptGruppeHasChangedReason))]
        [KnownType(typeof(PreparatTypeHasChangedReason))]
        [KnownType(typeof(ForhandsregelInntakNoLongerValidReason))]
        [KnownType(typeof (KortDoseNoLongerValidReason))]
        [KnownType(typeof (MerkevareVarenavnHasChangedReason))]
        [KnownType(typeof (MerkevareReseptGyldighetHasChangedReason))]
        [KnownType(typeof (LegemiddelDoesNotExistInDbReason))]
        public class Reason : IComparable
        {
            /// <summary>
            /// The type is fixed at construction. Subclasses pass their own ReasonType, so a
            /// detailed reason always carries the matching enum value.
            /// </summary>
            public Reason(ReasonType reasonType)
            {
                ReasonType = reasonType;
            }

            [DataMember]
            public ReasonType ReasonType { get; private set; }

            /// <summary>
            /// Orders reasons by the numeric value of ReasonType. For example, ConditionAdded (1)
            /// sorts before ConditionNotMet (3). Anything that is not a Reason, including null,
            /// returns -1.
            /// </summary>
            public virtual int CompareTo(object obj)
            {
                var typedObj = obj as Reason;
                if (typedObj == null)
                {
                    return -1;
                }

                return ReasonType.CompareTo(typedObj.ReasonType);
            }

            /// <summary>
            /// Hashes only the type, so two plain reasons of the same type collide on purpose and
            /// are then told apart by CompareTo.
            /// </summary>
            public override int GetHashCode()
            {
                return ReasonType.GetHashCode();
            }
        }

        /// <summary>
        /// Reason that records the text of an added notice.
        /// </summary>
        [DataContract]
        public class SlvVarslingAddedReason : Reason
        {
            public SlvVarslingAddedReason(string slvVarsling)
                : base(ReasonType.SlvVarslingAdded)
            {
                SlvVarsling = slvVarsling;
            }

            [DataMember]
            public string SlvVarsling { get; private set; }

            /// <summary>
            /// Compares the type first, then the notice text by ordinal character codes. For
            /// example, "A" against "B" gives a negative result, and identical text gives 0.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as SlvVarslingAddedReason;
                    // Reached when obj has the same ReasonType but is not this subclass, for
                    // example a plain Reason built with SlvVarslingAdded. Such a pair is reported
                    // as different, never equal.
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(SlvVarsling, typedObj.SlvVarsling);
                }

                return cmpVal;
            }

            /// <summary>
            /// Hashes only the notice text, matching the field CompareTo checks once the types
            /// agree. A null text makes this call throw.
            /// </summary>
            public override int GetHashCode()
            {
                return SlvVarsling.GetHashCode();
            }
        }

        /// <summary>
        /// Reason recording a newly added condition together with the conditions already present.
        /// </summary>
        [DataContract]
        public class ConditionAddedReason : Reason
        {
            /// <summary>
            /// Copies the other conditions into this reason's own list. Per List.AddRange, a null
            /// sequence throws ArgumentNullException.
            /// </summary>
            public ConditionAddedReason(string newCondition, IEnumerable<string> otherConditions)
                : base(ReasonType.ConditionAdded)
            {
                NewCondition = newCondition;
                this.otherConditions.AddRange(otherConditions);
            }

            [DataMember]
            public string NewCondition { get; private set; }

            /// <summary>
            /// Serialized as a data member, so deserialization fills it directly without calling
            /// the constructor.
            /// </summary>
            [DataMember]
            private readonly List<string> otherConditions = new List<string>();

            /// <summary>
            /// Exposes the live list, so changes made by callers affect later comparisons and
            /// hashes.
            /// </summary>
            public IList<string> OtherConditions
            {
                get
                {
                    return otherConditions;
                }
            }

            /// <summary>
            /// Orders first by type, then by NewCondition using ordinal comparison. The lists of
            /// other conditions only decide between equal and unequal.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as ConditionAddedReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(NewCondition, typedObj.NewCondition);
                    // When the new conditions match, ListEquals on the two lists gives 0 for equal
                    // or -1 otherwise. Unlike the string step, this step never returns a positive
                    // value.
                    cmpVal = cmpVal != 0
                        ? cmpVal
                        : (OtherConditions.ListEquals(typedObj.OtherConditions) ? 0 : -1);
                }

                return cmpVal;
            }

            /// <summary>
            /// Hashes the new condition followed by the others joined with ":". For example, "X"
            /// with ["A","B"] hashes the string "XA:B". Joining with a separator keeps ["A","B"]
            /// and ["AB"] from producing the same string.
            /// </summary>
            public override int GetHashCode()
            {
                return (NewCondition + string.Join(":", OtherConditions)).GetHashCode();
            }
        }

        /// <summary>
        /// Reason recording the text of a removed condition.
        /// </summary>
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

            /// <summary>
            /// Same type first, then ordinal comparison of the removed condition text. A same-type
            /// object of another class gives -1.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as ConditionRemovedReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(RemovedCondition, typedObj.RemovedCondition);
                }

                return cmpVal;
            }

            /// <summary>
            /// Hash built only from the removed condition. RemovedCondition must be non-null for
            /// this call to succeed.
            /// </summary>
            public override int GetHashCode()
            {
                return RemovedCondition.GetHashCode();
            }
        }

        /// <summary>
        /// Reason recording the text of a condition that is not met. Its type is one of those that
        /// restrict AllowedActions.
        /// </summary>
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

            /// <summary>
            /// Type first, then ordinal comparison of the unmet condition text.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as ConditionNotMetReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(ConditionNotMet, typedObj.ConditionNotMet);
                }

                return cmpVal;
            }

            /// <summary>
            /// Hash built from the unmet condition text alone, consistent with CompareTo returning
            /// 0 only when the texts match.
            /// </summary>
            public override int GetHashCode()
            {
                return ConditionNotMet.GetHashCode();
            }
        }

        /// <summary>
        /// Reason carrying the medication's NavnFormStyrke text. MedicationOutdated also restricts
        /// the allowed actions.
        /// </summary>
        [DataContract]
        public class MedicationOutdatedReason : Reason
        {
            public MedicationOutdatedReason(string navnFormStyrke)
                : base(ReasonType.MedicationOutdated)
            {
                NavnFormStyrke = navnFormStyrke;
            }

            [DataMember]
            public string NavnFormStyrke { get; private set; }

            /// <summary>
            /// Type first, then an ordinal comparison of NavnFormStyrke, so case differences count.
            /// For example, "a" and "A" are not equal.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as MedicationOutdatedReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(NavnFormStyrke, typedObj.NavnFormStyrke);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return NavnFormStyrke.GetHashCode();
            }
        }

        /// <summary>
        /// Reason carrying NavnFormStyrke for the MedicationUnregistered type. It has the same
        /// shape as MedicationOutdatedReason but a different ReasonType, so instances of the two
        /// never compare equal.
        /// </summary>
        [DataContract]
        public class MedicationUnregisteredReason : Reason
        {
            public MedicationUnregisteredReason(string navnFormStyrke)
                : base(ReasonType.MedicationUnregistered)
            {
                NavnFormStyrke = navnFormStyrke;
            }

            [DataMember]
            public string NavnFormStyrke { get; private set; }

            /// <summary>
            /// Type first, then ordinal comparison of NavnFormStyrke.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as MedicationUnregisteredReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(NavnFormStyrke, typedObj.NavnFormStyrke);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return NavnFormStyrke.GetHashCode();
            }
        }

        /// <summary>
        /// Reason carrying NavnFormStyrke for MedicationTemporarilyNotAvailable, which also limits
        /// the allowed actions.
        /// </summary>
        [DataContract]
        public class MedicationTemporarilyNotAvailableReason : Reason
        {
            public MedicationTemporarilyNotAvailableReason(string navnFormStyrke)
                : base(ReasonType.MedicationTemporarilyNotAvailable)
            {
                NavnFormStyrke = navnFormStyrke;
            }

            [DataMember]
            public string NavnFormStyrke { get; private set; }

            /// <summary>
            /// Type first, then ordinal comparison of NavnFormStyrke. If obj shares the type but
            /// not the class, the result is -1.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as MedicationTemporarilyNotAvailableReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(NavnFormStyrke, typedObj.NavnFormStyrke);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return NavnFormStyrke.GetHashCode();
            }
        }

        /// <summary>
        /// Reason carrying NavnFormStyrke for HandelsvareOutdated.
        /// </summary>
        [DataContract]
        public class HandelsvareOutdatedReason : Reason
        {
            public HandelsvareOutdatedReason(string navnFormStyrke)
                : base(ReasonType.HandelsvareOutdated)
            {
                NavnFormStyrke = navnFormStyrke;
            }

            [DataMember]
            public string NavnFormStyrke { get; private set; }

            /// <summary>
            /// Type first, then ordinal comparison of NavnFormStyrke.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as HandelsvareOutdatedReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(NavnFormStyrke, typedObj.NavnFormStyrke);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return NavnFormStyrke.GetHashCode();
            }
        }

        /// <summary>
        /// Reason recording a change of ReseptGruppe from an old value to a new one.
        /// </summary>
        [DataContract]
        public class ReseptGruppeHasChangedReason : Reason
        {
            public ReseptGruppeHasChangedReason(string oldReseptGruppe, string newReseptGruppe)
                : base(ReasonType.ReseptGruppeHasChanged)
            {
                OldReseptGruppe = oldReseptGruppe;
                NewReseptGruppe = newReseptGruppe;
            }

            [DataMember]
            public string OldReseptGruppe { get; private set; }

            [DataMember]
            public string NewReseptGruppe { get; private set; }

            /// <summary>
            /// Type first, then old value, then new value, each compared ordinally. The new value
            /// matters only when the old values are equal.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as ReseptGruppeHasChangedReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(OldReseptGruppe, typedObj.OldReseptGruppe);
                    cmpVal = cmpVal != 0 ? cmpVal : string.CompareOrdinal(NewReseptGruppe, typedObj.NewReseptGruppe);
                }

                return cmpVal;
            }

            /// <summary>
            /// Concatenates old and new before hashing. For example, "A"+"BC" and "AB"+"C" both
            /// hash "ABC", and CompareTo still tells them apart. A null part adds nothing to the
            /// string, so a null value does not throw here.
            /// </summary>
            public override int GetHashCode()
            {
                return (OldReseptGruppe + NewReseptGruppe).GetHashCode();
            }
        }

        /// <summary>
        /// Reason recording a change of PreparatType from an old value to a new one.
        /// </summary>
        [DataContract]
        public class PreparatTypeHasChangedReason : Reason
        {
            public PreparatTypeHasChangedReason(string oldPreparatType, string newPreparatType)
                : base(ReasonType.PreparatTypeHasChanged)
            {
                OldPreparatType = oldPreparatType;
                NewPreparatType = newPreparatType;
            }

            [DataMember]
            public string OldPreparatType { get; private set; }

            [DataMember]
            public string NewPreparatType { get; private set; }

            /// <summary>
            /// Type first, then old value, then new value, each compared ordinally.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as PreparatTypeHasChangedReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(OldPreparatType, typedObj.OldPreparatType);
                    cmpVal = cmpVal != 0 ? cmpVal : string.CompareOrdinal(NewPreparatType, typedObj.NewPreparatType);
                }

                return cmpVal;
            }

            /// <summary>
            /// Concatenated old and new values form the hash. Collisions between different splits
            /// are settled by CompareTo.
            /// </summary>
            public override int GetHashCode()
            {
                return (OldPreparatType + NewPreparatType).GetHashCode();
            }
        }

        /// <summary>
        /// Reason carrying the intake precaution text that no longer applies.
        /// </summary>
        [DataContract]
        public class ForhandsregelInntakNoLongerValidReason : Reason
        {
            public ForhandsregelInntakNoLongerValidReason(string forhandsregelInntak)
                : base(ReasonType.ForhandsregelInntakNoLongerValid)
            {
                ForhandsregelInntak = forhandsregelInntak;
            }

            [DataMember]
            public string ForhandsregelInntak { get; private set; }

            /// <summary>
            /// Type first, then ordinal comparison of the precaution text.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as ForhandsregelInntakNoLongerValidReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(ForhandsregelInntak, typedObj.ForhandsregelInntak);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return ForhandsregelInntak.GetHashCode();
            }
        }

        /// <summary>
        /// Reason carrying a short dose text that is no longer valid. KortDoseNoLongerValid is one
        /// of the types that restrict the allowed actions.
        /// </summary>
        [DataContract]
        public class KortDoseNoLongerValidReason : Reason
        {
            public KortDoseNoLongerValidReason(string kortDose)
                : base(ReasonType.KortDoseNoLongerValid)
            {
                KortDose = kortDose;
            }

            [DataMember]
            public string KortDose { get; private set; }

            /// <summary>
            /// Type first, then ordinal comparison of KortDose.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as KortDoseNoLongerValidReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(KortDose, typedObj.KortDose);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return KortDose.GetHashCode();
            }
        }

        /// <summary>
        /// Reason recording a change of Varenavn from an old value to a new one.
        /// </summary>
        [DataContract]
        public class MerkevareVarenavnHasChangedReason : Reason
        {
            public MerkevareVarenavnHasChangedReason(string oldVarenavn, string newVarenavn)
                : base(ReasonType.MerkevareVarenavnHasChanged)
            {
                OldVarenavn = oldVarenavn;
                NewVarenavn = newVarenavn;
            }

            [DataMember]
            public string OldVarenavn { get; private set; }

            [DataMember]
            public string NewVarenavn { get; private set; }

            /// <summary>
            /// Type first, then old name, then new name, each compared ordinally.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as MerkevareVarenavnHasChangedReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(OldVarenavn, typedObj.OldVarenavn);
                    cmpVal = cmpVal != 0 ? cmpVal : string.CompareOrdinal(NewVarenavn, typedObj.NewVarenavn);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return (OldVarenavn + NewVarenavn).GetHashCode();
            }
        }

        /// <summary>
        /// Reason recording a change of ReseptGyldighet. Its type removes the plain Renew, Update
        /// and Import actions.
        /// </summary>
        [DataContract]
        public class MerkevareReseptGyldighetHasChangedReason : Reason
        {
            public MerkevareReseptGyldighetHasChangedReason(string oldGyldighet, string newGyldighet)
                : base(ReasonType.MerkevareReseptGyldighetHasChanged)
            {
                OldGyldighet = oldGyldighet;
                NewGyldighet = newGyldighet;
            }

            [DataMember]
            public string OldGyldighet { get; private set; }

            [DataMember]
            public string NewGyldighet { get; private set; }

            /// <summary>
            /// Type first, then old value, then new value, each compared ordinally.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as MerkevareReseptGyldighetHasChangedReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(OldGyldighet, typedObj.OldGyldighet);
                    cmpVal = cmpVal != 0 ? cmpVal : string.CompareOrdinal(NewGyldighet, typedObj.NewGyldighet);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return (OldGyldighet + NewGyldighet).GetHashCode();
            }
        }

        /// <summary>
        /// Reason carrying NavnFormStyrke for LegemiddelDoesNotExistInDb, which is one of the
        /// action-restricting types.
        /// </summary>
        [DataContract]
        public class LegemiddelDoesNotExistInDbReason : Reason
        {
            public LegemiddelDoesNotExistInDbReason(string navnFormStyrke)
                : base(ReasonType.LegemiddelDoesNotExistInDb)
            {
                NavnFormStyrke = navnFormStyrke;
            }

            [DataMember]
            public string NavnFormStyrke { get; private set; }

            /// <summary>
            /// Type first, then ordinal comparison of NavnFormStyrke.
            /// </summary>
            public override int CompareTo(object obj)
            {
                var cmpVal = base.CompareTo(obj);
                if (cmpVal == 0)
                {
                    var typedObj = obj as LegemiddelDoesNotExistInDbReason;
                    if (typedObj == null)
                    {
                        return -1;
                    }

                    cmpVal = string.CompareOrdinal(NavnFormStyrke, typedObj.NavnFormStyrke);
                }

                return cmpVal;
            }

            public override int GetHashCode()
            {
                return NavnFormStyrke.GetHashCode();
            }
        }

        /// <summary>
        /// Single store of this warning's reasons. Both Reasons and AllowedActions are computed
        /// from it, and it is serialized so it can be sent.
        /// </summary>
        [DataMember]
        private readonly List<Reason> reasonInstances = new List<Reason>();

        /// <summary>
        /// A null reason leaves the warning with no reasons instead of throwing. With no reasons,
        /// AllowedActions reports all seven actions.
        /// </summary>
        public OutdatedFestRecordWarning(Reason reason)
        {
            if (reason == null)
            {
                return;
            }

            AddReason(reason);
        }

        /// <summary>
        /// A null sequence is ignored in the same way. The constructors add no actions because
        /// AllowedActions rebuilds them on every read.
        /// </summary>
        public OutdatedFestRecordWarning(IEnumerable<Reason> reasons)
        {
            if (reasons == null)
            {
                return;
            }

            AddReasons(reasons);
        }

        /// <summary>
        /// Builds a new list on each call, so adding to or removing from the returned list has no
        /// effect on the warning.
        /// </summary>
        public virtual IList<ReasonType> Reasons { get { return reasonInstances.Select(reason => reason.ReasonType).ToList(); } }
        /// <summary>
        /// Returns the live list, so changes made through it affect Reasons and AllowedActions on
        /// their next read.
        /// </summary>
        public IList<Reason> ReasonInstances { get { return reasonInstances; } }

        /// <summary>
        /// Null is ignored. Duplicates are kept, because nothing here checks for an equal reason
        /// already present.
        /// </summary>
        public void AddReason(Reason reason)
        {
            if(reason == null)
            {
                return;
            }
            reasonInstances.Add(reason);
        }

        /// <summary>
        /// Ignores a null sequence but adds every element of a non-null one as given, including
        /// repeats.
        /// </summary>
        public void AddReasons(IEnumerable<Reason> reasons)
        {
            if (reasons == null)
            {
                return;
            }

            reasonInstances.AddRange(reasons);
        }

        /// <summary>
        /// Rebuilds the inherited allowedActions list on every read, so the result always follows
        /// the current reasons. Because the same list is returned each time, a list obtained
        /// earlier changes when the property is read again.
        /// </summary>
        public override IList<Actions> AllowedActions
        {
            get
            {
                // Clearing first keeps repeated reads from adding the seven actions twice or
                // leaving stale removals behind.
                allowedActions.Clear();
                allowedActions.Add(Actions.Renew);
                allowedActions.Add(Actions.RenewWithChange);
                allowedActions.Add(Actions.Update);
                allowedActions.Add(Actions.UpdateWithChange);
                allowedActions.Add(Actions.Import);
                allowedActions.Add(Actions.ImportWithChange);
                allowedActions.Add(Actions.Cancel);

                // Any one of these twelve reason types is enough. For example, reasons
                // [AtcCodeHasChanged] keep all seven actions, while [AtcCodeHasChanged,
                // ConditionNotMet] leave only RenewWithChange, UpdateWithChange, ImportWithChange
                // and Cancel.
                if (Reasons.Contains(ReasonType.ConditionNotMet)
                    || Reasons.Contains(ReasonType.MedicationOutdated)
                    || Reasons.Contains(ReasonType.MedicationUnregistered)
                    || Reasons.Contains(ReasonType.MedicationTemporarilyNotAvailable)
                    || Reasons.Contains(ReasonType.HandelsvareOutdated)
                    || Reasons.Contains(ReasonType.KortDoseNoLongerValid)
                    || Reasons.Contains(ReasonType.MerkevareSortertVirkestoffMedStyrkeHasChanged)
                    || Reasons.Contains(ReasonType.MerkevareRefVirkestoffHasChanged)
                    || Reasons.Contains(ReasonType.MerkevareReseptGyldighetHasChanged)
                    || Reasons.Contains(ReasonType.VirkestoffSortertVirkestoffMedStyrkeHasChanged)
                    || Reasons.Contains(ReasonType.PakningPakningsInfoHasChanged)
                    || Reasons.Contains(ReasonType.LegemiddelDoesNotExistInDb))
                {
                    allowedActions.Remove(Actions.Renew);
                    allowedActions.Remove(Actions.Update);
                    allowedActions.Remove(Actions.Import);
                }

                return allowedActions;
            }
        }
    }

    /// <summary>
    /// Warning that carries intervention details and allows the full set of seven actions.
    /// </summary>
    [DataContract]
    public class InterventionMedicationWarning : DataWarning
    {
        /// <summary>
        /// Writes the seven actions to the inherited allowedActions field. Assigning the list
        /// stores the caller's reference itself, so later changes to that list show through
        /// InterventionDetails.
        /// </summary>
        public InterventionMedicationWarning(IList<InterventionWarningDetail> interventionDetails)
        {
            allowedActions.Add(Actions.Renew);
            allowedActions.Add(Actions.RenewWithChange);
            allowedActions.Add(Actions.Update);
            allowedActions.Add(Actions.UpdateWithChange);
            allowedActions.Add(Actions.Import);
            allowedActions.Add(Actions.ImportWithChange);
            allowedActions.Add(Actions.Cancel);

            InterventionDetails = interventionDetails;
        }
      
        /// <summary>
        /// The setter is private, so the details can only be set through the constructor or by
        /// deserialization.
        /// </summary>
        [DataMember]
        public IList<InterventionWarningDetail> InterventionDetails { get; private set; }
    }
}
