/*
 * Lets MVC create controllers through the StructureMap container, so controller constructor
 * dependencies are filled from its registrations.
 */
using System.Web.Mvc;
using System.Web.Routing;
using StructureMap;

namespace FM.WebReports.Framework.DependencyInjection
{
    public class StructureMapControllerActivator : IControllerActivator
    {
        readonly IContainer container;

        public StructureMapControllerActivator(IContainer container)
        {
            this.container = container;
        }

        public IController Create(RequestContext requestContext, System.Type controllerType)
        {
            // The 'as' cast yields null if the resolved object is not an IController.
            return container.GetInstance(controllerType) as IController;
        }
    }
}
