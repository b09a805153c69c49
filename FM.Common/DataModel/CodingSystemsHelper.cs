/*
 * Gets the registered ICodingSystems implementation from the StructureMap ObjectFactory inside a
 * RequestScope, which is disposed once the instance is returned.
 */
using FM.Common.Framework;

using StructureMap;
using FM.Common.DataModel;

namespace FM.Common.DataModel
{
    public static class CodingSystemsHelper
    {
        public static ICodingSystems GetInstance()
        {
            using (new RequestScope())
            {
                return ObjectFactory.GetInstance<ICodingSystems>();
            }
        }
    }
}
