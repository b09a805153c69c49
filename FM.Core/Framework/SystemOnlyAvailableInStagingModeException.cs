/*
 * WCF fault exception that wraps a new SystemOnlyAvailableInStagingModeFault and carries no other
 * data.
 */
using System.ServiceModel;
using FM.Common.ClientServerApi.Faults;

namespace FM.Core.Framework
{
	public class SystemOnlyAvailableInStagingModeException : FaultException<SystemOnlyAvailableInStagingModeFault>
	{
		public SystemOnlyAvailableInStagingModeException() : base(new SystemOnlyAvailableInStagingModeFault())
		{
		}
	}
}
