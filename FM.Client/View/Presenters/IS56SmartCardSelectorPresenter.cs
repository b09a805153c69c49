using FM.Client.Model.SmartCard;

namespace FM.Client.View.Presenters
{
    /// <summary>
    /// Presents smart card choices and returns the card the user selected.
    /// </summary>
    public interface IS56SmartCardSelectorPresenter
    {
        /// <summary>
        /// Shows the dialog/window SmartCard Selector. This screen is used to select a card if there are multipple readers, or let the user know
        /// that no card is present or no supported readers are installed. The only allowed action
        /// is to get more information about why it doesn't work.
        /// </summary>
        /// <returns><see cref="SmartCardInfo"/>object</returns>
        SmartCardInfo SelectSmartCard();
    }
}
