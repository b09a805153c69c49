/*
 * Opens the prescription protocol editor as a blocking dialog, either for a new protocol or for an
 * existing one. Each method configures the view model, hands the caller's callback to
 * InitializeByCriteria, picks an organization id by fallback and loads that organization's items
 * when the id is not empty, then waits in Dispatcher.PushFrame until the closing callback clears
 * frame.Continue. Neither method returns a value.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Client.View.Presenters
{
    internal class S75EditPrescriptionProtocolPresenter : ViewModelPresenterBase, IS75EditPrescriptionProtocolPresenter
    {
        public S75EditPrescriptionProtocolPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }

        public void CreateNewProtocol(BaseTemplateSearchCriteria criteria, Guid? initialOrgId, string organizationName, Action<IResult<Guid?>> callback, Guid? organizationHierarchyRootId = null, bool personalOnly = false)
        {
            var vav = provider.For<S75EditPrescriptionProtocolViewModel>();

            var frame = new DispatcherFrame();

            navigator.NavigateTo(vav, vm =>
            {
                vm.InitializeByCriteria(criteria, null, initialOrgId, organizationName, callback);

                // Prefers a non-empty initialOrgId, else the hierarchy root, else Guid.Empty; e.g.
                // initialOrgId equal to Guid.Empty with a root R gives R. A root equal to
                // Guid.Empty also ends as empty.
                var orgId = initialOrgId != null && initialOrgId.Value != Guid.Empty ? initialOrgId.Value :
                            organizationHierarchyRootId != null ? organizationHierarchyRootId.Value :
                            Guid.Empty;

                // With an empty id no organization items are loaded and the organization scope
                // flag is not touched here.
                if (orgId != Guid.Empty)
                {
                    if (vm.IsTemplateAdmin)
                    {
                        vm.IsCheckedOrganizationTemplate = true; // For template admin, default to organization scope checked
                    }

                    vm.GetOrgItemsBySubnode(orgId);
                }

                // Runs after the organization handling, so for a template admin with an
                // organization both the organization and personal scope flags end up set true.
                if (personalOnly)
                {
                    vm.ScopeVisibility = Visibility.Collapsed;
                    vm.IsCheckedPersonalTemplate = true;
                }
            }, vm =>
            {
                frame.Continue = false;
            });

            Dispatcher.PushFrame(frame);
        }

        public void EditProtocol(BaseTemplateSearchCriteria criteria, PrescriptionProtocol protocol, Guid? initialOrgId, string organizationName, Action<IResult<Guid?>> callback, Guid? organizationHierarchyRootId = null)
        {
            var vav = provider.For<S75EditPrescriptionProtocolViewModel>();

            var frame = new DispatcherFrame();

            navigator.NavigateTo(vav, vm =>
            {
                vm.ScopeVisibility = Visibility.Collapsed;
                vm.InitializeByCriteria(criteria, protocol, initialOrgId, organizationName, callback);

                // Same fallback as in CreateNewProtocol, but the protocol's own non-empty
                // organization id comes first.
                var orgId = protocol != null && protocol.OrganizationId != null && protocol.OrganizationId.Value != Guid.Empty ? protocol.OrganizationId.Value :
                    initialOrgId != null && initialOrgId.Value != Guid.Empty ? initialOrgId.Value :
                    organizationHierarchyRootId != null ? organizationHierarchyRootId.Value :
                    Guid.Empty;

                if (orgId != Guid.Empty)
                {
                    // The organization scope flag follows the protocol's scope only when an
                    // organization id was found; the personal flag below is set from the scope in
                    // every case.
                    vm.IsCheckedOrganizationTemplate = protocol.Scope == TemplateScope.OrganizationWithSpecificHid;
                    vm.GetOrgItemsBySubnode(orgId);
                }

                vm.IsCheckedPersonalTemplate = protocol.Scope == TemplateScope.PersonalOnly;
            }, vm =>
            {
                frame.Continue = false;
            });

            Dispatcher.PushFrame(frame);
        }
    }
}
