/*
 * Declares loading from a context, plus a settable CanSave flag paired with a CanSaveChanged
 * event.
 */
using System;
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
    public interface IRegisterDeliveryForM8
    {
        void Load(IContext context);
        event EventHandler CanSaveChanged;
        bool CanSave { get; set; }

    }
}
