using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using StructureMap;

namespace FM.WebReports.Framework.DependencyInjection
{
    /// <summary>
    /// Lets MVC take its services, controllers and views from the container. An interface or
    /// abstract type that is not registered gives null, so MVC keeps its own default.
    /// </summary>
    public class StructureMapDependencyResolver : IDependencyResolver
    {
        readonly IContainer container;

        public StructureMapDependencyResolver(IContainer container)
        {
            this.container = container;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType.IsAbstract || serviceType.IsInterface)
            {
                return container.TryGetInstance(serviceType);
            }
            return container.GetInstance(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return container.GetAllInstances(serviceType).Cast<object>();
        }
    }
}
