namespace FM.Core.AppServer.ReseptReport
{
    using System.Collections.Generic;
    using System.Linq;

    using Alvitia.DoseConverter;
    using FM.Common.DataModel.Forskrivning.V2013_10_08;
    using FM.Common.Utilities.DoseConverter;

    /// <summary>
    /// The consumption column of the PLO list (PloFormGenerator) for a dosing that gives no single day total: the
    /// dosing's short text (DSSN) as the dose converter makes it, as VibItemRepository makes the item's DSSN.
    /// </summary>
    public static class Consumption
    {
        /// <summary>Null without a structured dosing or when the dose converter cannot describe it.</summary>
        public static string ShortDescription(IList<Dosering> doserings)
        {
            if (doserings == null || !doserings.Any())
            {
                return null;
            }

            var dssnKortdose = new DoseConverter().GetDssnKortdose(doserings.Select(x => x.ToDoseConverterDosering()).ToList());
            return dssnKortdose.DssnKortdoseResult == DssnKortdoseResult.Ok ? dssnKortdose.Dssn : null;
        }
    }
}
