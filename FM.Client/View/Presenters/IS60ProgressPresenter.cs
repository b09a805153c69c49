using System;

namespace FM.Client.View.Presenters
{
    public interface IS60ProgressPresenter
    {
        /// <summary>
        /// Shows S60 on the screen and runs the specified action in a background thread.
        /// </summary>
        void ShowProgressDialogAndRunAsync(string mainText, bool showSubText, Action run, Action onCompletion = null);

        /// <summary>
        /// Shows S60 on the screen and runs the specified action in a background thread,
        /// waiting for the work to complete before returning
        /// </summary>
        /// <param name="mainText">The text to show before any update</param>
        /// <param name="showSubText">Determines whether the sub text is shown</param>
        /// <param name="run">The function to perform synchronously.</param>
        void ShowProgressDialogAndRunSync(string mainText, bool showSubText, Action run);

        /// <summary>
        /// Shows S60 on the screen and runs the specified action in a background thread,
        /// waiting for the work to complete before returning
        /// </summary>
        /// <param name="mainText">The text to show before any update</param>
        /// <param name="showSubText">Determines whether the sub text is shown</param>
        /// <param name="run">The function to run synchronously.</param>
        T ShowProgressDialogAndRunSync<T>(string mainText, bool showSubText, Func<T> run);

        /// <summary>
        /// Shows S60 on the screen. The background work must be done by a caller.
        /// </summary>
        void ShowProgressDialogAndDoNothing(string mainText, bool showSubText);

        /// <summary>
        /// Shows S60 on the screen. The background work must be done by a caller.
        /// Allow the user to abort the process.
        /// The caller should avoid overwriting the view model's main text and sub text,
        /// because the S05 cannot be updated while it is being shown.
        /// </summary>
        void ShowProgressDialogAndDoNothing(string mainText, bool showSubText, bool canAbort, Action onAbort);

        /// <summary>
        /// Closes a dialog opened by one of the DoNothing overloads; the caller owns that lifetime.
        /// </summary>
        void CloseProgressDialog();

        /// <summary>
        /// Historically, a dialog with subtext was needed for some processes.
        /// The following methods miss the options for hiding the subtext.
        /// </summary>
        void ShowProgressDialogAndDoNothing(string headerText, bool canAbort, Action onAbort);
    }
}
