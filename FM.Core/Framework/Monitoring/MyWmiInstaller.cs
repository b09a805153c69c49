/*
 * Registers this assembly's WMI instrumentation schema at install time, which the Publish methods
 * check for.
 */
using System.ComponentModel;
using System.Management.Instrumentation;

namespace FM.Core.Framework.Monitoring
{
    [RunInstaller(true)]
    public class MyWmiInstaller : DefaultManagementProjectInstaller
    {
    }
}
