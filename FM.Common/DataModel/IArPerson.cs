/*
 * IArItem extended with HprId, first and last name, speciality, profession types and parent
 * organization number.
 */
namespace FM.Common.DataModel
{
	public interface IArPerson : IArItem
	{
		string HprId { get; }
		string FirstName { get; }
		string LastName { get; }
		string Speciality { get; }
		string HealthcareProfessionTypes { get; }
		string ParentOrganizationNumber { get; }
	}
}
