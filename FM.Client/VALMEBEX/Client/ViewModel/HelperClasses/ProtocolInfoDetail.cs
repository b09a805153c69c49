using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace VALMEBEX.Client.ViewModel.HelperClasses
{
    /// <summary>
    /// One prescription protocol in the protocol list (C04): the protocol and the texts its row
    /// shows.
    /// </summary>
    public class ProtocolInfoDetail
    {
        private readonly I18NProperties i18N;

        public ProtocolInfoDetail(PrescriptionProtocol protocol, I18NProperties i18N)
        {
            Protocol = protocol;
            this.i18N = i18N;
        }

        public PrescriptionProtocol Protocol { get; }

        public string Name => Protocol.Name;

        public string Diagnosis => Protocol.DiagnoseKode?.DN;

        public string Description => Protocol.Beskrivelse;

        public string OrganizationName => Protocol.OrganizationName;

        /// <summary>
        /// Who the protocol is for: the user, the organization, or (otherwise) undefined.
        /// </summary>
        public string ScopeDescription
        {
            get
            {
                switch (Protocol.Scope)
                {
                    case TemplateScope.User:
                        return i18N.S75TemplateScopeUser;
                    case TemplateScope.Organization:
                        return i18N.S75TemplateScopeOrganization;
                }
                return i18N.S75TemplateScopeUndefinded;
            }
        }
    }
}
