/*
 * Groups that configuration data items are sorted into, numbered from 0.
 */
namespace FM.Common.ClientServerApi.Admin
{
	public enum ConfigurationDataItemGroup
	{
		AndreInstillinger,
		OtherExternalCommunication,
		OtherEndUserFunctionality,
		Reseptformidleren,
		Helfo,
		Adressregister,
		FEST,
		AsynkroneMeldinger,
		Organisasjonshierarki,
		Medhjelpere,
		/// <summary>
		/// Pinned to 11, so no member has the value 10 and later ones count on from here:
		/// Brukergrensesnitt is 12 and OperationSupplier is 29.
		/// </summary>
		Varslinger = 11,
		Brukergrensesnitt,
		Innleggelser,
		AutomatiskDatabaseBackup,
		Nettverksinstillinger,
		WebtjenesteBrukerhandtering,
		NedlastingRefansenummerRF,
		AKInstilinget,
		EpjApiWebService,
		KjWebService,
		HpRegistry,
		KjConfiguration,
		NurseRolePrivilege,
		MidwifeRolePrivilege,
		HelsesøsterRolePrivilege,
		AssistantRolePrivilege,
		HelseId,
		PatientDischarge,
		OperationSupplier,
	}
}
