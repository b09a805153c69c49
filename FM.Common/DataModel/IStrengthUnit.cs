/*
 * Coding system for strength units that exposes its OppfKodeverk and a NotSpecified value.
 */
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Common.DataModel
{
    public interface IStrengthUnit : ICodingSystem<CodedValue>
    {
        OppfKodeverk Kodeverk { get; }
        CodedValue NotSpecified { get; }
    }
}
