/*
 * Declares loading prescription protocols by template source (personal, organization or global),
 * with ProtocolsLoaded and ProtocolCountChanged callbacks, a Count, and read-only and
 * personal-only flags. The personal and global views take an optional organization root id, while
 * the organization view takes that node's id and name.
 */
using System;
using FM.Common.DataModel;

namespace FM.Client.ViewModel
{
    public interface IManagePrescriptionProtocols
    {
        User User { get; set; }

        void ViewProtocolsWithPersonalTemplates(Guid? organizationRootNodeId = null);
        void ViewProtocolsWithOrganizationTemplates(Guid id, string orgName);
        void ViewProtocolsWithGlobalTemplates(Guid? organizationRootNodeId = null);
        void ClearView();
        Action ProtocolCountChanged { get; set; }
        Action ProtocolsLoaded { get; set; }
        void LoadProtocols();
        bool IsReadOnly { get; set; }
        int Count { get; }
        bool PersonalOnly { get; set; }

    }
}
