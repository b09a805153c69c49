namespace FM.Core.Exceptions
{
    using System;
    using System.ServiceModel;
    using FM.Common.ClientServerApi.Faults;

    // The server's exceptions. Those that cross the service boundary are FaultExceptions typed by
    // the fault contracts in FM.Common.ClientServerApi.Faults, so the client receives the fault
    // with its data; the others stay on the server.
    /// <summary>
    /// An argument from the caller, or data the server read, breaks a rule of the operation.
    /// </summary>
    public class ArgumentFaultException : FaultException<ArgumentFault>
    {
        public ArgumentFaultException(string message)
            : base(new ArgumentFault(message), new FaultReason(message))
        {
        }
    }

    /// <summary>
    /// The database could not be reached or refused the operation.
    /// </summary>
    public class DatabaseFaultException : FaultException<DatabaseFault>
    {
        public DatabaseFaultException(string message)
            : base(new DatabaseFault { ErrorMessage = message }, new FaultReason(message))
        {
        }
    }

    /// <summary>
    /// The operation has no implementation for the case asked for.
    /// </summary>
    public class NotImplementedFaultException : FaultException<NotImplementedFault>
    {
        public NotImplementedFaultException(string message)
            : base(new NotImplementedFault(message), new FaultReason(message))
        {
        }
    }

    /// <summary>
    /// The operation may only be called while the system is in staging mode.
    /// </summary>
    public class MethodOnlyAvailableInStagingModeFaultException : FaultException<MethodOnlyAvailableInStagingModeFault>
    {
        private const string Text = "The method is only available while the system is in staging mode.";

        public MethodOnlyAvailableInStagingModeFaultException()
            : base(new MethodOnlyAvailableInStagingModeFault { ErrorMessage = Text }, new FaultReason(Text))
        {
        }
    }

    /// <summary>
    /// The system is in staging mode, and the service is closed until it leaves it.
    /// </summary>
    public class SystemUnavailableInStagingModeException : FaultException<SystemUnavailableInStagingModeFault>
    {
        private const string Text = "The system is unavailable while it is in staging mode.";

        public SystemUnavailableInStagingModeException()
            : base(new SystemUnavailableInStagingModeFault { ErrorMessage = Text }, new FaultReason(Text))
        {
        }
    }

    /// <summary>
    /// A call to an external service (RF, address register, HPR, FEST, ...) failed; the fault tells
    /// which service and why.
    /// </summary>
    public class ExternalServiceCommunicationException : FaultException<ExternalServiceFault>
    {
        public ExternalServiceCommunicationException(string message, ExternalServiceFaultCode faultCode, ExternalServiceType serviceType)
            : base(new ExternalServiceFault(faultCode, serviceType, null, message, null), new FaultReason(message))
        {
        }

        public ExternalServiceCommunicationException(Exception innerException, ExternalServiceFaultCode faultCode, ExternalServiceType serviceType)
            : base(new ExternalServiceFault(faultCode, serviceType, null, innerException.Message, innerException.ToString()), new FaultReason(innerException.Message))
        {
        }
    }

    /// <summary>
    /// A delivery request was asked for a prescription that does not allow one.
    /// </summary>
    public class VibItemDeliveryRequestException : FaultException<VibItemDeliveryRequestFault>
    {
        public VibItemDeliveryRequestException(Guid vibItemId)
            : base(new VibItemDeliveryRequestFault(vibItemId), new FaultReason($"A delivery request cannot be made for prescription {vibItemId}."))
        {
        }
    }

    /// <summary>
    /// The prescription was imported before; the fault carries the id of the earlier import.
    /// </summary>
    public class VibItemAlreadyImportedException : FaultException<VibItemImportFault>
    {
        public VibItemAlreadyImportedException(Guid existingVibItemId)
            : base(new VibItemImportFault(existingVibItemId.ToString()), new FaultReason($"The prescription is already imported as {existingVibItemId}."))
        {
        }

        public VibItemAlreadyImportedException(string msgHeadId)
            : base(new VibItemImportFault(msgHeadId), new FaultReason($"The prescription is already imported (message {msgHeadId})."))
        {
        }
    }

    /// <summary>
    /// A font the printout needs is not installed on the server.
    /// </summary>
    public class FontNotFoundException : FaultException<FontNotFoundFault>
    {
        public FontNotFoundException(string fontName)
            : base(new FontNotFoundFault(fontName), new FaultReason($"The font '{fontName}' was not found."))
        {
        }

        public FontNotFoundException(string fontName, string errorMessage)
            : base(new FontNotFoundFault(fontName, errorMessage), new FaultReason($"The font '{fontName}' was not found: {errorMessage}"))
        {
        }
    }

    /// <summary>
    /// A document's signature could not be made or checked.
    /// </summary>
    public class DocumentSignatureException : FaultException<DocumentSignatureFault>
    {
        public DocumentSignatureException(string message)
            : base(new DocumentSignatureFault(message), new FaultReason(message))
        {
        }
    }

    /// <summary>
    /// The prescription's state machine has no transition for the action in its current state.
    /// </summary>
    public class NoTransitionForActionException : Exception
    {
        public NoTransitionForActionException(string action, string state, string rfId)
            : base($"No transition for action '{action}' in state '{state}' (RF id '{rfId}').")
        {
            Action = action;
            State = state;
            RfId = rfId;
        }

        public string Action { get; }

        public string State { get; }

        public string RfId { get; }
    }

    /// <summary>
    /// The database schema is newer than this server knows; the server must be upgraded.
    /// </summary>
    public class DatabaseSchemaTooNewException : Exception
    {
        public DatabaseSchemaTooNewException(int currentSchemaVersion, int requiredSchemaVersion)
            : base($"The database schema version {currentSchemaVersion} is newer than the version {requiredSchemaVersion} this server requires.")
        {
            CurrentSchemaVersion = currentSchemaVersion;
            RequiredSchemaVersion = requiredSchemaVersion;
        }

        public int CurrentSchemaVersion { get; }

        public int RequiredSchemaVersion { get; }
    }
}
