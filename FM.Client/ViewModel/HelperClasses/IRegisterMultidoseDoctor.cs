/*
 * Registers the multidose doctor in a context; the caller supplies the M911 sending as
 * sendM911Action along with the registerOperation flag.
 */
using System;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common;
using FM.Common.ClientServerApi;

namespace FM.Client.ViewModel.HelperClasses
{
    public interface IRegisterMultidoseDoctor
    {
        void RegisterMultidoseDoctor(IContext context, bool registerOperation, Action sendM911Action);
    }
}
