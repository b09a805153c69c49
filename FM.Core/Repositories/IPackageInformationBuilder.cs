using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Builds package-informations when a m24 or m31 message is received from another practice.
    /// </summary>
    public interface IPackageInformationBuilder
    {
        /// <summary>
        /// Works on the given item and returns nothing.
        /// </summary>
        void FixPackageInfo(VibItem vibItem);
        /// <summary>
        /// Returns package info only when it is needed.
        /// </summary>
        List<PakningsinfoResept> GetPackageInfoIfNeeded(VibItem vibItem);
        /// <summary>
        /// Builds package info straight from the item.
        /// </summary>
        List<PakningsinfoResept> GetPackageInfoFromVibItem(VibItem vibItem);
    }
}
