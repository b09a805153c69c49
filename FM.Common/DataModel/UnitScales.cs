using System.Collections.ObjectModel;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Static class listing all unit prefixes we allow to specify for CreationData
    /// It contains all single unit ASCII prefixes from YoctoPrexif to YoccaPrefix
    /// and those needed for Norwegian JMT.
    /// </summary>
    public static class UnitScales
    {
        /// <summary>
        /// Ordered from smallest to largest power. The steps are 3 except around zero, where centi,
        /// deci, deca and hecto fill -2 to 2. Micro uses the ASCII "u", and the unprefixed entry
        /// has scale 0 with an empty symbol.
        /// </summary>
        public static Collection<IUnitScale> All = new Collection<IUnitScale>
            {
                new UnitScale(-24, "y"),  //Yocto
                new UnitScale(-21, "z"),  //Zepto
                new UnitScale(-18, "a"),  //Atto
                new UnitScale(-15, "f"),  //Femto
                new UnitScale(-12, "p"),  //Pico
                new UnitScale(-9, "n"),  //Nano
                new UnitScale(-6, "u"),  //Micro
                new UnitScale(-3, "m"),  //Milli
                new UnitScale(-2, "c"),  //Centi
                new UnitScale(-1, "d"),  //Deci
                new UnitScale(0, ""),  //None
                new UnitScale(1, "da"),  //Deca
                new UnitScale(2, "h"),  //Hecto
                new UnitScale(3, "k"),  //Kilo
                new UnitScale(6, "M"),  //Mega
                new UnitScale(9, "G"),  //Giga
                new UnitScale(12, "T"),  //Tera
                new UnitScale(15, "P"),  //Peta
                new UnitScale(18, "E"),  //Exa
                new UnitScale(21, "Z"),  //Zetta
                new UnitScale(24, "Y"),  //Yotta
            };
    }
}
