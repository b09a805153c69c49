using System;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
	/// <summary>
	/// Lets interaction subclasses serialize where the base type is declared.
	/// </summary>
	[DataContract]
	[KnownType(typeof(InteractionWarning))]
	[KnownType(typeof(InteractionsUnknownWarning))]
	public abstract class InteractionWarningBase : ClinicalWarning
	{
		protected InteractionWarningBase()
		{
		}

		/// <summary>
		/// The id of the handling record the warning was merged with; null for a warning never handled.
		/// </summary>
		[DataMember]
		public Guid? Id { get; set; }

		[DataMember]
		public string MedicationA { get; set; }

		[DataMember]
		public TreatmentReferenceInfo TreatmentA { get; set; }

		[DataMember]
		public string MedicationB { get; set; }

		[DataMember]
		public TreatmentReferenceInfo TreatmentB { get; set; }

		[DataMember]
		public bool IsMarkedAsHandled { get; set; }

		/// <summary>
		/// True when the handling came from the central medication list (PLL).
		/// </summary>
		[DataMember]
		public bool FromPll { get; set; }

		[DataMember]
		public string AdditionalInformation { get; set; }

		[DataMember]
		public DateTime? HandledTimeStamp { get; set; }

		[DataMember]
		public Practitioner HandledByPractitioner { get; set; }

		[DataMember]
		public Organization HandledByOrganization { get; set; }

		[DataMember]
		public string FestInteractionId { get; set; }

		/// <summary>
		/// True when one of the treatments is an external one (not held in this system).
		/// </summary>
		[DataMember]
		public bool IsExternal { get; set; }

		/// <summary>
		/// True when earlier handlings of the same pair exist.
		/// </summary>
		[DataMember]
		public bool HasHistory { get; set; }

		/// <summary>
		/// A copy of the same concrete type (see WarningExtensions.CopyWithMerge).
		/// </summary>
		public InteractionWarningBase Clone()
		{
			return this.CopyWithMerge();
		}
	}
}
