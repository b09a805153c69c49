/*
 * Pairs a LibOppforing with a VibItem in one read-only result; both properties are get-only, so
 * the constructor is the only place they are set.
 */
using System.Data.Linq;
using FM.Common.DataModel.EpjApi;

namespace FM.Common.DataModel
{
    public class DischargeHandlingResult
    {
        public LibOppforing LibOppforing { get; }
        public VibItem VibItem { get; }

        public DischargeHandlingResult(LibOppforing libOppforing, VibItem vibItem)
        {
            LibOppforing = libOppforing;
            VibItem = vibItem;
        }
    }
}
