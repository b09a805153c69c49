/*
 * Publishes a schedule's name, last run time, state and error messages as a WMI instance named
 * ScheduleInfo. Publish creates and publishes an instance only when the assembly's instrumentation
 * schema is registered, and traces any failure to the given log. The schedule is held weakly, so
 * each property returns an empty string once it has been collected.
 */
using System;
using System.Management.Instrumentation;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;
using FM.Core.Framework.ScheduleManager;

namespace FM.Core.Framework.Monitoring
{
    [InstrumentationClass(InstrumentationType.Instance)]
    [ManagedName("ScheduleInfo")]
    public class ScheduleInfoWMI : Instance
    {
        private readonly WeakReference info;

        public static void Publish(ScheduleInfo scheduleInfo, ILog log)
        {
            try
            {
                if (Instrumentation.IsAssemblyRegistered(typeof(ScheduleInfoWMI).Assembly))
                {
                    ScheduleInfoWMI wmiInfo = new ScheduleInfoWMI(scheduleInfo) { Published = true };
                }
            }
            catch (Exception ex)
            {
                log.Trace(new CannotPublishWmiInformation(ex));
            }
        }
        private ScheduleInfoWMI(ScheduleInfo info)
        {
            // Only a weak handle is stored; the caller must keep the ScheduleInfo referenced for
            // the WMI values to stay populated.
            this.info = new WeakReference(info);
        }

        private ScheduleInfo Info
        {
            get { return (ScheduleInfo)info.Target; }
        }

        public string Name
        {
            get
            {
                if (Info != null)
                {
                    return Info.Name;
                }

                return string.Empty;
            }
        }

        public string ErrorMessage
        {
            get
            {
                if (Info != null)
                {
                    return Info.ErrorMessage;
                }

                return string.Empty;
            }
        }

        public string PreviousErrorMessage
        {
            get
            {
                if (Info != null)
                {
                    return Info.PreviousErrorMessage;
                }

                return string.Empty;
            }
        }
        public string LastRun
        {
            get
            {
                if (Info != null)
                {
                    // Formatted with the default ToString, so the text follows the server's
                    // current culture settings.
                    return Info.LastRun.ToString();
                }

                return string.Empty;
            }
        }

        public string State
        {
            get
            {
                if (Info != null)
                {
                    // Unrecognised states read as lowercase "unknown", unlike the "Unknown State"
                    // text in the service classes.
                    switch (Info.State)
                    {
                        case ScheduleState.Error:
                            return "Error";
                        case ScheduleState.Idle:
                            return "Idle";
                        case ScheduleState.Running:
                            return "Running";
                        default:
                            return "unknown";
                    }
                }

                return string.Empty;
            }
        }
    }
}
