/*
 * Declares initializing with a context, an institution and a user-selection flag, and updating the
 * can-test and encryption-certificate state.
 */
using FM.Client.Framework;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    public interface ITestRf
    {
        void Init(IContext context, Institution selectedInstitution, bool canSelectUser);

        void UpdateCanTestRf();

        void UpdateHasEncryptionCertificate(bool validCertificate);
    }
}
