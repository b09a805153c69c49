/*
 * Coding system for dosage units. Besides the inherited All, AllElements and FromValue, it offers
 * forty units as fixed CodedValue properties, plus NotSpecified. Listing ICodingSystemBase next to
 * ICodingSystem<CodedValue> has no effect, because the latter already extends it. The summary
 * below says Fest data supersedes the fixed properties, so lookups through All or FromValue follow
 * the published data rather than this list.
 */
namespace FM.Common.DataModel
{
    /// <summary>
    /// Attributes on this interface are no longer important as values in this class
    /// is replaced by values published by Fest each year
    /// </summary>
    public interface IDoseringEnhet :
        ICodingSystem<CodedValue>,
        ICodingSystemBase
    {
        CodedValue NotSpecified { get; }
        CodedValue Ampulle { get; }
        CodedValue Drape { get; }
        CodedValue Dusj { get; }
        CodedValue Kapsel { get; }
        CodedValue Klyster { get; }
        CodedValue Ml { get; }
        CodedValue Pose { get; }
        CodedValue Sproyte { get; }
        CodedValue Stikkpille { get; }
        CodedValue Tablett { get; }
        CodedValue Tampong { get; }
        CodedValue Kule { get; }
        CodedValue Plaster { get; }
        CodedValue Enhet { get; }
        CodedValue Tyggetablett { get; }
        CodedValue Dose { get; }
        CodedValue Vagitorie { get; }
        CodedValue Vaginaltablett { get; }
        CodedValue Vaginalring { get; }
        CodedValue Gram { get; }
        CodedValue Tyggegummi { get; }
        CodedValue Pipette { get; }
        CodedValue Pumpetrykk { get; }
        CodedValue Spray { get; }
        CodedValue Instillasjon { get; }
        CodedValue Mg { get; }
        CodedValue Bukkalfilm { get; }
        CodedValue Oyelamell { get; }
        CodedValue Mikrog { get; }
        CodedValue Innlegg { get; }
        CodedValue Implantat { get; }
        CodedValue Kompress { get; }
        CodedValue Trad { get; }
        CodedValue E { get; }
        CodedValue Penn { get; }
        CodedValue Hgl { get; }
        CodedValue Kiu { get; }
        CodedValue Sublingvalfilm { get; }
        CodedValue Bukkaltablett { get; }
        CodedValue Pute { get; }

        /// <summary>
        /// FromValues takes two strings where the inherited FromValue takes one, so a caller can
        /// match on a second field as well.
        /// </summary>
        CodedValue FromValues(string v, string dn);
    }
}
