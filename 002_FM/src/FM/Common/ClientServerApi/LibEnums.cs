using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
	public enum InstallationType { Hospital, Plo, Fastlege, Dentist, Other,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        Sykehjem,
        Sykehus,
        Tannlege,
        PLO,
        GP, };
	public enum UsageLogOperation { StartPasient, OpenPatientFromInbox, StartCave, OpenPatientFromReport,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        OrderCancel,
        OrderCollect,
        OrderNew,
        OrderRefuse,
        PerformSearch, };
	public enum PrintoutType { HvitResept, BlaResept, SlvResept, Other,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        Barcode,
        Label,
        ReceiptBlue,
        ReceiptWhite,
        Slip, };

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
		// Members the callers in the other parts name (appended; values follow on in declared order).
		[EnumMember]
		FreeText,
		[EnumMember]
		Legemiddelpakning,
		[EnumMember]
		Linkplate,
		[EnumMember]
		Medication,
		[EnumMember]
		Merkevare,
		[EnumMember]
		Pakning,
		[EnumMember]
		PreparationFromPo,
		[EnumMember]
		PreparationItem,
		[EnumMember]
		Recipe,
		[EnumMember]
		Vaccine,
		[EnumMember]
		InternallistItem,
		[EnumMember]
		VirkestoffIMerkevare,
		[EnumMember]
		VirkestoffIVirkestoff,
		[EnumMember]
		Medicine,
		[EnumMember]
		Package,
		[EnumMember]
		Ingredient,
		[EnumMember]
		AtcCode,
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
		// Members the callers in the other parts name (appended; values follow on in declared order).
		[EnumMember]
		M25,
		[EnumMember]
		Pharmacy,
		[EnumMember]
		System,
		[EnumMember]
		Pll,
	}

	public enum TemplateScope
	{
		/// <summary>
		/// Undefined is the zero value, so an unset TemplateScope reads as Undefined.
		/// </summary>
		Undefined,														
		User,															
		Organization,													
		Global,
		// Members the callers in the other parts name (appended; values follow on in declared order).
		CurrentUser,
		CurrentUserAndOrg,
		ForOrganization,
		None,
		UserScope,
		OrganizationScope,
	}

	public enum Response
	{
		UpdateLib,
		DoNotUpdateLib,
		RemoveFromLib,
		// Members the callers in the other parts name (appended; values follow on in declared order).
		Replace,
		Yes,
		Accepted,
		ActionPerformed,
	}

	public enum PrinterConfigurationMode
	{
		User,
		Computer,
		UserAndComputer,
		// Members the callers in the other parts name (appended; values follow on in declared order).
		ClientRegistry,
		GlobalComputer,
		Public,
		ComputerAndUser,
	}
}
