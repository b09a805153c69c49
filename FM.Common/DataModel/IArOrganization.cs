/*
 * IArItem extended with an organization number, a parent organization number and a bandagist flag.
 */
namespace FM.Common.DataModel
{
    public interface IArOrganization : IArItem
	{
		string OrganizationNumber { get; }
		string ParentOrganizationNumber { get; }
		bool IsBandagist { get; }
	}
}
