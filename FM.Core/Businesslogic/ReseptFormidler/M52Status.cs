using FM.Common.DataModel;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    /// <summary>
    /// Status codes of the recall receipt (M5.2, KvitteringTilbakekalling.Status) that the recall handling reads.
    /// The receipt tells that the prescription could not be recalled because a pharmacy is dispensing it; its code is
    /// the registry's own prescription status code for "under dispensing".
    /// </summary>
    public static class M52Status
    {
        public static CodedString ReseptUnderEkspedering => CodingSystems.ReseptStatus.UnderEkspedering;
    }
}
