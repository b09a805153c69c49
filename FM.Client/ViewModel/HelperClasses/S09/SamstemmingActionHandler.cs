using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel.HelperClasses.S09
{
    /// <summary>
    /// The samstemming's question whether to stop the prescription (and recall it) or only recall
    /// it: the same two buttons as the LIB/NIB/FIB lists' recall question (S01To05RecallMessage*).
    /// </summary>
    public static class SamstemmingActionHandler
    {
        /// <summary>
        /// Button1: stop (the stop dialog follows); Button2: only recall.
        /// </summary>
        public enum Button
        {
            Button1 = 0,
            Button2 = 1
        }

        /// <summary>
        /// Stopping is the default.
        /// </summary>
        public const Button DefaultButton = Button.Button1;

        /// <summary>
        /// Closing the question goes on to the stop dialog, which can itself be cancelled; only
        /// Button2 recalls at once.
        /// </summary>
        public const Button ButtonToSetAsCancel = Button.Button1;

        public static MessageBoxButtons CreateMessageBoxButtons()
        {
            var i18N = I18NProperties.Instance;
            return MessageBoxButtons.Create(i18N.S01To05RecallMessageSeponerButton, i18N.S01To05RecallMessageRecallButton);
        }
    }
}
