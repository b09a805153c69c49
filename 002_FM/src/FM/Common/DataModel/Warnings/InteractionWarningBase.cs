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
	}
}
