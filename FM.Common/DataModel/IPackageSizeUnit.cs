/*
 * Coding system for package size units. Each property returns the CodedValue for one unit, and
 * FromValues covers values that no property names. Because it is an ICodingSystem<CodedValue>, an
 * implementer also serves these values through that general interface. NotSpecified and
 * DefaultAmountUnit are members of their own, apart from the named units, so code that needs
 * either one asks for it by name.
 */
namespace FM.Common.DataModel
{
    public interface IPackageSizeUnit : ICodingSystem<CodedValue>
    {
        CodedValue NotSpecified { get; }

        CodedValue Cm { get; }

        CodedValue Cm2 { get; }

        CodedValue Dose { get; }

        CodedValue Dosebeholder { get; }

        CodedValue Doser { get; }

        CodedValue E { get; }

        CodedValue G { get; }

        CodedValue GBq { get; }

        CodedValue IE { get; }

        CodedValue Kg { get; }

        CodedValue Kule { get; }

        CodedValue Kuler { get; }

        CodedValue L { get; }

        CodedValue MBq { get; }

        CodedValue Mg { get; }

        CodedValue Mikrog { get; }

        CodedValue Mikroliter { get; }

        CodedValue MillIE { get; }

        CodedValue Ml { get; }

        CodedValue Mol { get; }

        CodedValue Par { get; }

        CodedValue Pkn { get; }

        CodedValue Spray { get; }

        CodedValue SQEml { get; }

        CodedValue SQT { get; }

        CodedValue Stk { get; }

        CodedValue Time { get; }

        CodedValue Timer { get; }

        CodedValue S { get; }

        CodedValue OMEQ { get; }

        CodedValue DefaultAmountUnit { get; }

        /// <summary>
        /// Used to create CodedValues from string values that can not 
        /// be linked to a specific property of this class
        /// </summary>
        CodedValue FromValues(string value, string dn);
    }
}
