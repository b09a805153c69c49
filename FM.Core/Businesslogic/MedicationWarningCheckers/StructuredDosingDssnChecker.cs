namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    using System.Linq;

    using Alvitia.DoseConverter;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Warnings;
    using FM.Common.Utilities.DoseConverter;

    /// <summary>
    /// Whether a prescription's structured dosing can be carried as it is (VibItemRepository undoes an imported
    /// prescription further when it cannot): the dose converter must make a short dosing text (DSSN) of it. The rule is
    /// the same for an import and for other use.
    /// </summary>
    public class StructuredDosingDssnChecker : IStructuredDosingDssnChecker
    {
        /// <summary>Null when there is nothing to warn about (also for a prescription without structured dosing).</summary>
        public StructuredDosingConversionWarning Check(VibItem vibItem, bool isImporting)
        {
            var forskrivning = vibItem?.Prescription?.ReseptDokLegemiddel?.Forskrivning;
            var doserings = forskrivning?.Dosering;
            if (doserings == null || !doserings.Any())
            {
                return null;
            }

            var dssnKortdose = new DoseConverter().GetDssnKortdose(doserings.Select(x => x.ToDoseConverterDosering()).ToList());
            return dssnKortdose.DssnKortdoseResult == DssnKortdoseResult.Ok ? null : new StructuredDosingConversionWarning();
        }
    }
}
