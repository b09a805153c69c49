using System;
using System.Collections.Generic;
using System.Windows;

namespace FM.Client.Framework
{
    // Har gjort denne til en interface pga. vi har både IMessageBoxPresenter og IGenericPreSender 
    // som skal ha disse metodene. Kan være dumt å passere på konkrete instanser til viewmodeller, 
    // ala alt i FM.Client som trenger en IMessageBoxPresenter, i stedet for egne interface.
    public interface IMessageBoxButtons
    {
        /// <summary>
        /// Each tuple is the button text and a flag for that button.
        /// </summary>
        Tuple<string, bool>[] Buttons { get; }
        /// <summary>
        /// As Buttons, with an icon resource key for each button.
        /// </summary>
        IList<Tuple<string, bool, ComponentResourceKey>> ButtonsWithIcons { get; }
        /// <summary>
        /// Index into Buttons of the button chosen by Enter; null means none.
        /// </summary>
        int? DefaultButtonIndex { get; }
        /// <summary>
        /// Index of the button chosen by Escape or close; null means none.
        /// </summary>
        int? CancelButtonIndex { get; }

        /// <summary>
        /// Sets both indexes and returns this instance, so it can be chained.
        /// </summary>
        IMessageBoxButtons DefaultAndCancelButtonIndexesAre(int defaultButtonIndex, int cancelButtonIndex);
    }
}
