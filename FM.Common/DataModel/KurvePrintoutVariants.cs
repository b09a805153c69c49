/*
 * Names the printout variants a chart can be printed in; only Syneno has an explicit value.
 */
namespace FM.Common.DataModel
{
    /// <summary>
    /// Numbered from 0 in declared order; stored values depend on that order.
    /// </summary>
    public enum KurvePrintoutVariants
    {
        Syneno = 0,
        Quarinix,
        Galvivan,
        Solvivan,
        DraleTia,
        GarreRio,
        PeldeBex,
        EldeMex,
        EldeMexUtenUtg,
        HelseNTLightEldeMex,
        KurveAndJournalAndLabOrderAndEquipment,
        KurveAndJournalAndLabOrder,
        KurveAndJournalAndEquipment,
        Bergen,
        MoreRomsdal,
        NordTrondelag,
        LangHelg,
        KortHelg,
        KortHelgUtenBehov,
        LandscapeUtenBehov,
        KortHelgLandscapeUtenBehov,
        /// <summary>
        /// KortHelgLandscape is the last member at 21, and a member inserted anywhere above it
        /// would shift every number below the insertion.
        /// </summary>
        KortHelgLandscape
    }
}
