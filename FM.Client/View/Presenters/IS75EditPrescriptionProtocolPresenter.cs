/*
 * Declares calls to create and edit prescription protocols. Neither returns a value; each reports
 * its outcome through a callback that receives an IResult of a nullable Guid. Both accept an
 * optional hierarchy root id.
 */
using FM.Client.Framework;
using FM.Common.DataModel;
using System;
using VALMEBEX.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS75EditPrescriptionProtocolPresenter
    {
        void CreateNewProtocol(BaseTemplateSearchCriteria criteria, Guid? initialOrgId, string organizationName, Action<IResult<Guid?>> callback, Guid? organizationHierarchyRootId = null, bool personalOnly = false);
        void EditProtocol(BaseTemplateSearchCriteria criteria, PrescriptionProtocol protocol, Guid? initialOrgId, string organizationName, Action<IResult<Guid?>> callback, Guid? organizationHierarchyRootId = null);
    }
}
