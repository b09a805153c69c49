using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Utilities;
using VALMEBEX.Common.DataModel;

namespace FM.Common.DataModel
{
    /// <summary>
    /// Units of package size and prescribed amount (stk, ml, g, pk, ...). As for StrengthUnit, the
    /// unit text is the value: a FEST list with numeric codes is turned into text values, and a unit
    /// missing from the list is still given by its text.
    /// </summary>
    public class PackageSizeUnit : CodingSystemCodedValueBase, IPackageSizeUnit
    {
        /// <summary>The FEST code list of package size units.</summary>
        public const string oid = "2.16.578.1.12.4.1.1.7452";

        public PackageSizeUnit(OppfKodeverk kodeverk) : base(kodeverk)
        {
        }

        public override string Oid => oid;

        public override IList<CodedValue> All
        {
            get
            {
                var list = base.All.OrderBy(r => r.V).ToList();
                if (list.Any(r => UnstructuredDataValidators.IsOnlyDigits(r.V)))
                {
                    list = list.Select(cv => new CodedValue { V = cv.DN, S = Oid, DN = cv.OT ?? cv.DN, OT = cv.OT }).OrderBy(r => r.V).ToList();
                }

                return list;
            }
        }

        public CodedValue NotSpecified => new CodedValue { V = "IkkeAngitt", S = Oid, DN = "(ikke angitt)", OT = "ikke angitt" };

        public CodedValue Cm => Unit("cm");

        public CodedValue Cm2 => Unit("cm2");

        public CodedValue Dose => Unit("dose");

        public CodedValue Dosebeholder => Unit("dosebeholder");

        public CodedValue Doser => Unit("doser");

        public CodedValue E => Unit("E");

        public CodedValue G => Unit("g");

        public CodedValue GBq => Unit("GBq");

        public CodedValue IE => Unit("IE");

        public CodedValue Kg => Unit("kg");

        public CodedValue Kule => Unit("kule");

        public CodedValue Kuler => Unit("kuler");

        public CodedValue L => Unit("l");

        public CodedValue MBq => Unit("MBq");

        public CodedValue Mg => Unit("mg");

        public CodedValue Mikrog => Unit("mikrog");

        public CodedValue Mikroliter => Unit("mikroliter");

        public CodedValue MillIE => Unit("mill. IE");

        public CodedValue Ml => Unit("ml");

        public CodedValue Mol => Unit("mol");

        public CodedValue Par => Unit("par");

        public CodedValue Pkn => Unit("pk");

        public CodedValue Spray => Unit("spray");

        public CodedValue SQEml => Unit("SQ-E/ml");

        public CodedValue SQT => Unit("SQ-T");

        public CodedValue Stk => Unit("stk");

        public CodedValue Time => Unit("time");

        public CodedValue Timer => Unit("timer");

        public CodedValue S => Unit("s");

        public CodedValue OMEQ => Unit("OMEQ");

        /// <summary>An amount to prescribe is counted in packages unless another unit is chosen.</summary>
        public CodedValue DefaultAmountUnit => Pkn;

        /// <summary>The unit with this value, else the one with this display name; null when neither is known.</summary>
        public CodedValue FromValues(string value, string dn)
        {
            var all = All;
            return all.FirstOrDefault(u => u.V == value) ?? all.FirstOrDefault(u => u.DN == dn);
        }

        private CodedValue Unit(string text)
        {
            return All.FirstOrDefault(u => string.Equals(u.V, text, StringComparison.OrdinalIgnoreCase))
                   ?? new CodedValue { V = text, S = Oid, DN = text };
        }
    }
}
