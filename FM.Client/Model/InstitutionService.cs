/*
 * Internal wrapper that forwards institution logo, current institution and HelseId settings calls
 * to an IWcfInstitutionService and returns each result directly to the caller.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;


namespace FM.Client.Model
{
    internal class InstitutionService : ModelServiceBase, IInstitutionService
    {
        private readonly IWcfInstitutionService service;

        public InstitutionService(IWcfInstitutionService service)
        {
            this.service = service;
        }

        public IEnumerable<InstitutionLogo> GetAllInstitutionLogos()
        {
            // The explicit type argument makes the helper return IList<InstitutionLogo>, which is
            // then handed out as an IEnumerable.
            return ExecuteAsyncAndWaitForReturn<IList<InstitutionLogo>>(() => service.GetAllInstitutionLogos());
        }

        public void SaveInstitutionLogo(InstitutionLogo logo)
        {
            // Whatever the helper returns is dropped, so the caller gets no outcome from saving.
            ExecuteAsyncAndWaitForReturn(() => service.SaveInstitutionLogo(logo));
        }

        /// <summary>
        /// The Guid identifies the logo to delete; the bool comes back from the service unchanged.
        /// </summary>
        public bool DeleteInstitutionLogo(Guid logo)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.DeleteInstitutionLogo(logo));
        }

        public Institution GetCurrentInstitution()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetCurrentInstitution());
        }

        public HelseIdClientConfiguration SaveInstitutionHelseIdValues(HelseIdLoginInfo loginInfo)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.SaveInstitutionHelseIdValues(loginInfo));
        }

    }
}
