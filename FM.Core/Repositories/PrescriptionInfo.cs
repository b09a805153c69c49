/*
 * Read-only snapshot of one prescription used while merging two databases. Equality and hashing
 * use only ReseptRfId and Created, so copies from both databases with the same RF-id and time
 * compare equal even when their ids, side or treatment differ. List Remove and IndexOf in the
 * merge depend on this.
 */
using System;
namespace FM.Core.Repositories
{
	public class PrescriptionInfo
	{
		public readonly Guid PrescriptionId;
		public readonly string ReseptRfId;
		public readonly Guid? LastVibItemId;			
		public readonly DateTime Created;
		public readonly String PrescriptionType;
		public readonly bool IsPrimary;
		public readonly bool IsHeadOfHistoryChain;
		public readonly Guid TreatmentId;

		public PrescriptionInfo(Guid prescriptionId, string reseptRfId, Guid? lastVibItemId, bool isHeadOfHistoryChain, DateTime created, string prescriptionType, bool isPrimary, Guid treatmentId)
		{
			PrescriptionId = prescriptionId;
			ReseptRfId = reseptRfId;
			LastVibItemId = lastVibItemId;
			Created = created;
			PrescriptionType = prescriptionType;
			IsPrimary = isPrimary;
			TreatmentId = treatmentId;
			IsHeadOfHistoryChain = isHeadOfHistoryChain;
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (ReferenceEquals(this, obj)) return true;
			// An exact type match is required, so a derived instance never equals a base one.
			if (obj.GetType() != GetType()) return false;
			var p = (PrescriptionInfo) obj;
			return String.Equals(ReseptRfId, p.ReseptRfId) && Created.Equals(p.Created);
		}

		public override int GetHashCode()
		{
			// Hashes the same two fields Equals compares, and unchecked lets the multiply wrap on
			// overflow.
			unchecked
			{
				return ((ReseptRfId != null ? ReseptRfId.GetHashCode() : 0)*397) ^ (Created.GetHashCode());
			}
		}
	}
}
