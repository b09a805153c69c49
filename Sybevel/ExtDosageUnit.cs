/*
 * Builds regular-expression source strings for dosage units out of small fragments. MG_PATTERN
 * puts an optional scale prefix (hecto, micro, milli or nano) before a base unit, and
 * DOSAGE_UNIT_PATTERN offers that compound as one alternative among the count, form and percent
 * fragments. Every field is concatenated once, when the class is initialised, so reassigning a
 * fragment later does not change the composed strings. None of the strings carries anchors or case
 * options; callers supply those.
 */
using System;

namespace Sybevel
{
    internal static class ExtDosageUnit
    {
        internal static String HECTO_PATTERN = @"h(ekto)?";
        internal static String MICRO_PATTERN = @"(mi[ck]ro|u|µ)c?";
        internal static String MILLI_PATTERN = @"m(ill?i?)?c?";
        internal static String NANO_PATTERN = @"n(ano)?";
        internal static String GRAM_PATTERN = @"gr?(a?m)?\.?l?";
        internal static String LITER_PATTERN = @"l(iter)?";
        internal static String SPR_PATTERN = @"spr(øyter?)?";
        internal static String DOSE_PATTERN = @"dose?";
        internal static String FREQ_PATTERN = @"time";
        internal static String IE_PATTERN = @"(i\.?)?e\.?";
        internal static String DROP_PATTERN = @"(dr(åper?)?|dusj)";
        internal static String UNIT_PATTERN = @"(enh(et(er)?|\.)|sty?kk?)";
        internal static String INHALATION_PATTERN = @"inhalasjon(er)?";
        internal static String CAPSULE_PATTERN = @"(depot)?(ampuller?|ka?ps(e?l|ler?)?)";
        internal static String TABLET_PATTERN = @"(bukkal|entero|tygge|vaginal)?t(ablett?(e?r)?|a?bl?)?\.?";
        internal static String PERCENT_PATTERN = @"(prosent|%)";
        internal static String MISC_PATTERN = @"(bukkalfilm(er)?|doser?|dusj(er)?|implantat(er)?|inj|innlegg|instillasjon|kiu|klyster|kompress(er)?|kuler?|penn(er)?|pipetter?|plaster|poser?|pumpetrykk|puter?|spray(er)?|spr(øyter?)?|stikkpiller?|supp|sublingvalfilm(er)?|tampong(er)?|tråd(er)?|tyggegummi(er)?|vaginalring(er)?|vagitorier?|veps|øyelamell(er)?)";

        /// <summary>
        /// Example: "mg" matches the milli fragment "m" followed by the gram fragment "g", and
        /// "mcg" matches "mc" (milli with its optional c) followed by "g"; a single trailing dot is
        /// also allowed.
        /// </summary>
        internal static String MG_PATTERN = @"(" + HECTO_PATTERN + @"|" + MICRO_PATTERN + @"|" + MILLI_PATTERN + @"|" + NANO_PATTERN + @")?(" + GRAM_PATTERN + @"|" + LITER_PATTERN + @"|" + SPR_PATTERN + @"|" + DOSE_PATTERN + @"|" + FREQ_PATTERN + @")\.?";

        /// <summary>
        /// The last alternative joins two MG_PATTERN units with a slash or backslash to form ratio
        /// units. Regex alternatives are tried left to right, so the bare milli fragment, which
        /// comes before the compound forms, can win whenever the text that follows lets it; keep
        /// this in mind when reordering.
        /// </summary>
        internal static String DOSAGE_UNIT_PATTERN = @"(" + DROP_PATTERN + @"|" + UNIT_PATTERN + @"|" + INHALATION_PATTERN + @"|" + CAPSULE_PATTERN + @"|" + TABLET_PATTERN + @"|" + IE_PATTERN + @"|" + PERCENT_PATTERN + @"|" + MISC_PATTERN + @"|" + MILLI_PATTERN + @"|" + MG_PATTERN + @"([/\\]" + MG_PATTERN + @")?)";

        /// <summary>
        /// Keeps only the IE fragment and the mass or volume compounds, with the same optional
        /// ratio form, and drops the drop, tablet, capsule, percent and miscellaneous form units.
        /// </summary>
        internal static String DOSAGE_UNIT_RESTRICTED_PATTERN = @"(" + IE_PATTERN + @"|" + MG_PATTERN + @"([/\\]" + MG_PATTERN + @")?)";
    }
}
