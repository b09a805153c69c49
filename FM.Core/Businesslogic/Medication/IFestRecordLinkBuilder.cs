/*
 * Rebuilds links for FEST entry records of type T, returning a bool.
 */
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public interface IFestRecordLinkBuilder<T> where T : typeEnkeltoppforingFest
    {
        bool RebuildLinks();
    }
}
