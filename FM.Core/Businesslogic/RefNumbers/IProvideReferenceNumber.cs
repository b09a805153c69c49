/*
 * Hands out reference number strings and decides whether a VibItem needs one.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.RefNumbers
{
    public interface IProvideReferenceNumber
    {
        string GetReferenceNumber();
        bool VibItemShouldHaveRefNumber(VibItem vibItem, PatientItem pat);
        /// <summary>
        /// This overload takes the lock state, rekvLegensNavn flag and metodeEkspedering code
        /// directly instead of the VibItem.
        /// </summary>
        bool VibItemShouldHaveRefNumber(bool isLocked, bool rekvLegensNavn, CodedString metodeEkspedering, PatientItem pat);
    }
}
