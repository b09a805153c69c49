/*
 * Carries the date, comment, active ingredients and medication name of an earlier discontinuation
 * as a serializable ClinicalWarning. It offers a fixed set of actions and is compared by its
 * discontinuation id.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public sealed class PreviouslyDiscontinuedWarning : ClinicalWarning, IEquatable<PreviouslyDiscontinuedWarning>
    {
        /// <summary>
        /// Each new warning allows renew, update and import, each with and without change, plus
        /// cancel.
        /// </summary>
        public PreviouslyDiscontinuedWarning()
        {
            AllowedActions.Add(Warning.Actions.Renew);
            AllowedActions.Add(Warning.Actions.RenewWithChange);
            AllowedActions.Add(Warning.Actions.Update);
            AllowedActions.Add(Warning.Actions.UpdateWithChange);
            AllowedActions.Add(Warning.Actions.Import);
            AllowedActions.Add(Warning.Actions.ImportWithChange);
            AllowedActions.Add(Warning.Actions.Cancel);
        }

        [DataMember]
        public DateTime DiscontinuationDate { get; set; }
        /// <summary>
        /// Uses the short date pattern of the current culture.
        /// </summary>
        public string FormattedDiscontinuationDate => DiscontinuationDate.ToString("d");

        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public IList<string> ActiveIngredients { get; set; }
        /// <summary>
        /// Joins with a comma and a space, so ingredients A and B give "A, B".
        /// </summary>
        public string FormattedActiveIngreditents => string.Join(", ", ActiveIngredients);
        [DataMember]
        public string MedicationName { get; set; }

        [DataMember]
        public Guid DiscontinuationId { get; set; }

        /// <summary>
        /// Equal only when both share a non-empty DiscontinuationId, so a warning with an empty id
        /// is not equal to any warning, itself included.
        /// </summary>
        public bool Equals(PreviouslyDiscontinuedWarning other)
        {
            return DiscontinuationId == other.DiscontinuationId && DiscontinuationId != Guid.Empty;
        }

        /// <summary>
        /// Hashes the id alone, which keeps warnings that Equals treats as equal on the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return DiscontinuationId.GetHashCode();
        }
    }
}
