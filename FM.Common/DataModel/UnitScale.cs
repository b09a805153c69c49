using System.Runtime.Serialization;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Unit prefix, such as Micro 10^-6. We use UCUM for symbols and name.
    /// http://en.wikipedia.org/wiki/Prefix#List_of_SI_prefixes
    /// </summary>
    public class UnitScale : IUnitScale
    {
        /// <summary>
        /// No validation: the scale is stored as given, so any power of ten and any symbol text are
        /// accepted.
        /// </summary>
        public UnitScale(int scale, string symbol)
        {
            Scale = scale;
            Symbol = symbol;
        }

        /// <summary>
        /// The power of 10 this prefix represents, in steps of 3. (if n is this prefix, 10^n)
        /// </summary>
        [DataMember]
        public int Scale { get; set; }

        /// <summary>
        /// The symbol that represents this unit prefix.
        /// </summary>
        [DataMember]
        public string Symbol { get; set; }
    }
}
