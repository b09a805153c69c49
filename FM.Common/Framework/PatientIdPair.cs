/*
 * Mutable pair holding a patient's old and new identifier, both set by the constructor and
 * changeable afterwards; neither is checked for null.
 */
namespace FM.Common.Framework
{
	using System.Diagnostics.CodeAnalysis;

	[SuppressMessage("ReSharper", "StyleCop.SA1402", Justification = "This file does not have anything suitable for adding in another file. And then the justification would not be explanatory.")]
	public class PatientIdPair
	{
		public PatientIdPair(string oldId, string newId)
		{
			OldId = oldId;
			NewId = newId;
		}

		public string OldId { get; set; }

		public string NewId { get; set; }
	}
}
