/*
 * Declares setting a User within a context and reading it back as a HealthcareProfessional, with
 * dirty tracking through IsDirty and ClearDirtyFlag; clearAddressIfEmpty defaults to true.
 */
using FM.Common.DataModel;
using FM.Client.Framework;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Client.ViewModel
{
    public interface IEditUserInformation 
    {
        void SetUser(User newUser, IContext context);
        HealthcareProfessional GetHealthcareProfessional(bool clearAddressIfEmpty=true);
        bool IsDirty { get; }
        bool IsEditingEnabled { get; set; }
        void ClearDirtyFlag();

    }
}
