using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
	public enum InstallationType { Hospital, Plo, Fastlege, Dentist, Other };
	public enum UsageLogOperation { StartPasient, OpenPatientFromInbox, StartCave, OpenPatientFromReport };
	public enum PrintoutType { HvitResept, BlaResept, SlvResept, Other };

	/// <summary>
	/// Only EnumMember members can be serialized, and their names travel on the wire, so renaming
	/// one breaks existing peers.
	/// </summary>
	[DataContract]
	public enum MedicineSearchResultItemType
	{
		[EnumMember]
		LegemiddelMerkevare,
		[EnumMember]
		LegemiddelPakning,
		[EnumMember]
		LegemiddelVirkestoff,
		[EnumMember]
		Virkestoff,
		[EnumMember]
		FreeTextMedication,
		[EnumMember]
		Preparation,
		[EnumMember]
		Template
	}

	[DataContract]
	public enum QuestionSource
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		M251,
		[EnumMember]
		M252,
	}

	public enum TemplateScope
	{
		/// <summary>
		/// Undefined is the zero value, so an unset TemplateScope reads as Undefined.
		/// </summary>
		Undefined,														
		User,															
		Organization,													
		Global
	}

	public enum Response
	{
		UpdateLib,
		DoNotUpdateLib,
		RemoveFromLib
	}

	public enum PrinterConfigurationMode
	{
		User,
		Computer,
		UserAndComputer
	}
}
