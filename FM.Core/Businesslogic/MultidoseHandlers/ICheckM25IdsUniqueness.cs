/*
 * Tests whether a LegemidlerIBruk message has duplicated Lib ids, with one overload per M251, M252
 * and M253 schema type. The aliases are required because all three imported namespaces define a
 * type named LegemidlerIBruk, so the bare name would be ambiguous.
 */
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.M252.V2013_10_08;
using FM.Common.DataModel.M253.V2013_10_08;
using M25_LegemidlerIBruk_1 = FM.Common.DataModel.M251.V2013_10_08.LegemidlerIBruk;
using M25_LegemidlerIBruk_2 = FM.Common.DataModel.M252.V2013_10_08.LegemidlerIBruk;
using M25_LegemidlerIBruk_3 = FM.Common.DataModel.M253.V2013_10_08.LegemidlerIBruk;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public interface ICheckM25IdsUniqueness
    {
        bool HasDuplicatedLibIds(
            M25_LegemidlerIBruk_1 m25);
        bool HasDuplicatedLibIds(
            M25_LegemidlerIBruk_2 m25);
        bool HasDuplicatedLibIds(
            M25_LegemidlerIBruk_3 m25);
    }
}
