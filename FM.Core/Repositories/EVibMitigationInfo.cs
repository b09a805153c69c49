using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using System;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Object for holding informationa about an eVIB mitigation type
    /// and the mitigation on that type
    /// </summary>
    public class EVibMitigationInfo
    {
        public string Name { get; set; }

        public Mitigation Mitigation { get; set; }

    }
}
