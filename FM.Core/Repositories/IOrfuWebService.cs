/*
 * Declares one call returning UnitData entries, with a reshId that is null when left out.
 */
using Sydanor.Samlepunktet.Library.Test.DirectoryService;

namespace FM.Core.Repositories
{
    public interface IOrfuWebService
    {
        UnitData[] GetOrganizationData(string reshId = null);
    }
}
