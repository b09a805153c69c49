/*
 * Client-side proxy for institution and institution logo operations. Every public method wraps one
 * call on the institution service contract in a lambda, hands it to the inherited Execute and
 * returns whatever Execute yields. The class has no fields of its own, and the constructor only
 * passes the service locator to the base.
 */
using FM.Client.Framework.Wcf;
using System;
using System.Collections.Generic;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;

namespace FM.Client.Model.WcfProxies
{
    public class WcfInstitutionServiceProxy : WcfServiceProxy<IWcfInstitutionService>, IWcfEpjApiInstitutionService, IWcfInstitutionService
    {
        //IMPORTANT: WCF operations may throw exceptions that must be handled in VM 
        public WcfInstitutionServiceProxy(IServiceLocator serviceLocator)
            : base(serviceLocator)
        { }

        public IList<FM.Common.DataModel.Institution> GetAllInstitutions()
        {
            return Execute(x => x.GetAllInstitutions());
        }

        public IList<InstitutionLogo> GetAllInstitutionLogos()
        {
            return Execute(x => x.GetAllInstitutionLogos());
        }

        public void SaveInstitutionLogo(InstitutionLogo logo)
        {
            // The lambda body returns nothing, so this call binds to an Execute overload that
            // takes a void delegate, and the method has no result to pass back.
            Execute(x => x.SaveInstitutionLogo(logo));
        }

        public bool DeleteInstitutionLogo(Guid logoId)
        {
            return Execute(x => x.DeleteInstitutionLogo(logoId));
        }

        public Institution GetCurrentInstitution()
        {
            return Execute(x => x.GetCurrentInstitution());
        }

        public HelseIdClientConfiguration SaveInstitutionHelseIdValues(HelseIdLoginInfo loginInfo)
        {
            return Execute(x => x.SaveInstitutionHelseIdValues(loginInfo));
        }

        public string GetInstitutionKey(string enhId)
        {
            return Execute(x => x.GetInstitutionKey(enhId));
        }
    }
}
