using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.Timers;
using VALMEBEX.Common;
using FM.Common;
using FM.Common.Framework;
using Alvitia.DoseConverter;

namespace FM.Core.AppServer
{
    /// <summary>
    /// This class provides access to services hosted in the TIB.
    /// It loads configuration related to those services and provides API wrapper functions which
    /// convert the service requests/responses from/to the VALMEBEX specific types.
    /// </summary>
    public abstract class TibService : IService
    {
        /// <summary>
        /// Incoming messages from other services
        /// </summary>
        public const string IncomingMessagesInteractionType = "FromOtherParty";

        /// <summary>
        /// Outgoing messages to other services
        /// </summary>
        public const string OutgoingMessagesInteractionType = "ToOtherParty";

        /// <summary>
        /// Incoming messages from HL7 system
        /// </summary>
        public const string Hl7IncomingMessagesInteractionType = "FromHL7Party";

        /// <summary>
        /// The TIB runner service instance.
        /// </summary>
        protected readonly ITibRunnerService TibRunnerService;
        /// <summary>
        /// Backing field for ErrorMessage, kept separate so the setter can move the old value into
        /// PreviousErrorMessage.
        /// </summary>
        private string errorMessage;

        /// <summary>
        /// Gets the supported server roles.
        /// </summary>
        public abstract IEnumerable<ServerRole> SupportedRoles { get; }

        /// <summary>
        /// Gets the current state of the service.
        /// </summary>
        public ServiceState State { get; private set; }

        /// <summary>
        /// Gets a value indicating whether subclasses can start the service.
        /// </summary>
        protected abstract bool CanStart { get; }

        /// <summary>
        /// Gets the previous error message for this service.  
        /// The PreviousErrorMessage is a cached version of the ErrorMessage from the prior loop execution.
        /// </summary>
        public string PreviousErrorMessage { get; private set; }

        /// <summary>
        /// Gets the last error message for this service.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            private set
            {
                // Every assignment shifts the current message into PreviousErrorMessage, even when
                // the new text is the same, so two failed retries leave both messages equal.
                PreviousErrorMessage = errorMessage;
                errorMessage = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the TibService class.
        /// </summary>
        /// <param name="tibRunnerService">The TIB runner service.</param>
        protected TibService(ITibRunnerService tibRunnerService)
        {
            TibRunnerService = tibRunnerService;
        }

        /// <summary>
        /// Gets a value indicating what priority this service has in the start / stop order.
        /// </summary>
        public int Priority => 100;

        /// <summary>
        /// Gets the name of the service.
        /// </summary>
        public string Name => "TIB communication service";

        /// <summary>
        /// Gets a value indicating whether the service can run without configuration.
        /// </summary>
        public bool CanRunWithoutConfiguration => false;

        /// <summary>
        /// Starts the TIB subscriber.
        /// </summary>
        public void Start()
        {
            State = ServiceState.Initializing;

            if (this.CanStart)
            {
                try
                {
                    // State becomes Started only if DoStart returns without throwing.
                    this.DoStart();
                    State = ServiceState.Started;
                }
                catch (Exception e)
                {
                    State = ServiceState.Error;
                    ErrorMessage = e.Message;
                    // The failure is recorded in State and ErrorMessage before rethrowing, so it
                    // stays visible after the caller handles the exception.
                    throw;
                }
            }
            else
            {
                State = ServiceState.Error;
                ErrorMessage = "TIB service cannot start because message folders have not been set";

                // One-shot timer with AutoReset false: Interval 60000 ms gives a single retry one
                // minute later.
                var timer = new Timer
                {
                    AutoReset = false,
                    Enabled = false,
                    Interval = 60000
                };

                // The retry calls Start again on a timer thread. If CanStart is still false, that
                // call schedules another one-minute timer, so retries repeat until the service can
                // start.
                timer.Elapsed += (source, eventArgs) => { Start(); };

                timer.Start();
            }
        }

        /// <summary>
        /// Stops the TIB subscriber.
        /// </summary>
        public void Stop()
        {
            TibRunnerService.StopAll();
            // Stopped is set only after StopAll returns. If StopAll throws, State keeps its
            // earlier value.
            State = ServiceState.Stopped;
        }

        /// <summary>
        /// Performs the actual start of the TIB service.
        /// </summary>
        protected abstract void DoStart();
    }
}
