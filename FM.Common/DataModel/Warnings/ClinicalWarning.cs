/*
 * Abstract base for clinical medication warnings; its KnownType attributes let the data contract
 * serializer handle the five listed subtypes in its place.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
	[DataContract]
	[KnownType(typeof(CaveWarning))]
	[KnownType(typeof(InteractionWarningBase))]
	[KnownType(typeof(InteractionWarning))]
	[KnownType(typeof(InteractionsUnknownWarning))]
	[KnownType(typeof(PreviouslyDiscontinuedWarning))]
	public abstract class ClinicalWarning : MedicationWarning
	{
		protected ClinicalWarning()
		{
		}
	}
}
