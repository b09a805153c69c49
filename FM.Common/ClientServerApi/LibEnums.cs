/*
 * Holds enums passed between client and server. MedicineSearchResultItemType and QuestionSource
 * are data contracts whose EnumMember names are serialized. The other enums have no contract
 * attributes, and their values come from declaration order.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
	/// <summary>
	/// Values count up from zero in declaration order, so Plo (1) and PLO (5) are distinct values
	/// that do not compare equal.
	/// </summary>
	public enum InstallationType { Hospital, Plo, Fastlege, Dentist, Other,
 PLO,
 GP,
 Sykehus,
 Sykehjem,
 Tannlege };
	public enum UsageLogOperation { StartPasient, OpenPatientFromInbox, StartCave, OpenPatientFromReport,
 PerformSearch,
 OrderNew,
 OrderCollect,
 OrderCancel,
 OrderRefuse };
	public enum PrintoutType { HvitResept, BlaResept, SlvResept, Other,
 ExternalEpj,
 MedicationCard,
 SlvPrescription,
 PaperPrescriptionWhite,
 PaperPrescriptionBlue,
 Unspecified,
 Medisinkort,
 ReceiptBlue,
 ReceiptWhite,
 Barcode,
 Label,
 Slip };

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
		Template,
		[EnumMember]
		InternallistItem,
		[EnumMember]
		Merkevare,
		[EnumMember]
		VirkestoffIMerkevare,
		[EnumMember]
		VirkestoffIVirkestoff,
		[EnumMember]
		FreeText,
		[EnumMember]
		Medicine,
		[EnumMember]
		Package,
		[EnumMember]
		Ingredient,
		[EnumMember]
		AtcCode,
		[EnumMember]
		Pakning,
		[EnumMember]
		Vaccine,
		[EnumMember]
		PreparationFromPo,
		[EnumMember]
		Linkplate,
		[EnumMember]
		Recipe,
		[EnumMember]
		Medication,
		[EnumMember]
		PreparationItem,
		/// <summary>
		/// Shares value 1 with LegemiddelPakning, so the two compare equal; it carries no
		/// EnumMember.
		/// </summary>
		Legemiddelpakning = LegemiddelPakning
	}

	/// <summary>
	/// As with MedicineSearchResultItemType, members travel by their EnumMember names, and Unknown
	/// is the zero value.
	/// </summary>
	[DataContract]
	public enum QuestionSource
	{
		[EnumMember]
		Unknown,
		[EnumMember]
		M251,
		[EnumMember]
		M252,
		[EnumMember]
		Pll,
		[EnumMember]
		System,
		[EnumMember]
		M25,
		[EnumMember]
		Pharmacy
	}

	/// <summary>
	/// Numbers follow declaration order, e.g. Global is 3 and None is 11, so inserting a member
	/// shifts every later value.
	/// </summary>
	public enum TemplateScope
	{
		/// <summary>
		/// Undefined is the zero value, so an unset TemplateScope reads as Undefined.
		/// </summary>
		Undefined,														
		User,															
		Organization,													
		Global,
		OrganizationWithSpecificHid,
		PersonalOnly,
		UserScope,
		OrganizationScope,
		ForOrganization,
		CurrentUser,
		CurrentUserAndOrg,
		None
	}

	/// <summary>
	/// RegisterWarningResponse in the warning service contract takes this as the response to a
	/// warning.
	/// </summary>
	public enum Response
	{
		UpdateLib,
		DoNotUpdateLib,
		RemoveFromLib,
		Accepted,
		ActionPerformed,
		Yes,
		Replace
	}

	public enum PrinterConfigurationMode
	{
		User,
		Computer,
		UserAndComputer,
		ComputerAndUser,
		Public,
		GlobalComputer,
		ClientRegistry
	}
}
