/*
 * Contract for showing the draft-to-prescription comparison and returning the user's reply
 * synchronously.
 */
namespace VALMEBEX.Client.View.Presenters
{
    using VALMEBEX.Common.ClientServerApi;
    using FM.Client.ViewModel;

    public interface IS88CompareDraftToPrescriptionPresenter
    {
        /// <summary>
        /// The three flags set which reply actions the view model exposes.
        /// </summary>
        ComparisonReply ShowComparison(PrescriptionPropertyPairs propertyPairs, string lastEditedBy, string libComment, bool canReject, bool canAccept, bool canChange);
    }
}
