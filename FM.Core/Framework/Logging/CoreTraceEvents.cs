/*
 * Turns the arguments of a trace call into the two string arrays that TraceEventBase carries.
 * CoreTraceEvent does all the work in its constructor. Every other class here derives from it and
 * only passes its arguments on, so each one exists to be a distinct event type. The base
 * constructor splits the values, turns the non-exception ones into strings, pads the body to a
 * minimum width and folds the exceptions into one text block. Instances share no state, so an
 * event is complete as soon as it is constructed.
 */
namespace FM.Core.Framework.Logging
{
    using System;
    using System.Linq;

    using FM.Common.Framework.Logging;

    /// <summary>
    /// The application server's trace events. Each takes the values its message shows; an exception
    /// among them goes whole into the additional data, the rest into the message body in their order.
    /// Their ids, types and texts stand in CoreTraceEvents.xml, looked up by the class's full name.
    /// </summary>
    public abstract class CoreTraceEvent : TraceEventBase
    {
        /// <summary>
        /// The minimum length of MessageBodyParams. Shorter argument lists are padded with empty
        /// strings up to this count, while longer ones are kept whole, so a body can have more than
        /// five entries.
        /// </summary>
        private const int BodyParameters = 5;

        /// <summary>
        /// Derived classes call this constructor with their arguments in message order. Any
        /// argument can be null or of any type; only Exception instances are treated specially.
        /// </summary>
        protected CoreTraceEvent(params object[] parameters)
        {
            // A null array becomes empty so the LINQ calls below do not throw on a null source. In
            // C#, new AckEnqueued(null) binds the null to the params array itself, so it yields
            // five empty body strings rather than one.
            parameters = parameters ?? new object[0];
            // Exceptions are removed here and the remaining values keep their relative order. For
            // example, ("srv", ex, 3) gives ["srv", "3"], so any value after an exception moves up
            // one slot. A null element becomes an empty string instead of throwing in ToString.
            var values = parameters.Where(p => !(p is Exception)).Select(p => p?.ToString() ?? string.Empty).ToList();
            // Pads up to BodyParameters. ["srv", "3"] becomes ["srv", "3", "", "", ""]; a list
            // that already has five or more values is left unchanged.
            while (values.Count < BodyParameters)
            {
                values.Add(string.Empty);
            }

            // The padded list becomes the body array, in argument order minus the exceptions.
            MessageBodyParams = values.ToArray();
            // This is always a one-element array. The element holds each exception's ToString(),
            // which includes its type, message, stack trace and inner exceptions, joined by
            // newlines in argument order. With no exception the element is an empty string, not
            // null, so consumers never see a missing entry.
            AdditionalDataParams = new[] { string.Join(Environment.NewLine, parameters.OfType<Exception>().Select(e => e.ToString())) };
        }
    }

    /// <summary>
    /// Passes its arguments to the base unchanged, so which value fills which body slot is decided
    /// entirely at the call site.
    /// </summary>
    public class AckEnqueued : CoreTraceEvent
    {
        public AckEnqueued(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class AckSendingFailed : CoreTraceEvent
    {
        public AckSendingFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class BackgroundTaskExecutionError : CoreTraceEvent
    {
        public BackgroundTaskExecutionError(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class BusinessCodeDataMigrationFailed : CoreTraceEvent
    {
        public BusinessCodeDataMigrationFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class BusinessCodeDataMigrationNotPossible : CoreTraceEvent
    {
        public BusinessCodeDataMigrationNotPossible(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class BusinessCodeDataMigrationStarted : CoreTraceEvent
    {
        public BusinessCodeDataMigrationStarted(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class BusinessCodeDataMigrationSuccessful : CoreTraceEvent
    {
        public BusinessCodeDataMigrationSuccessful(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class CannotPublishWmiInformation : CoreTraceEvent
    {
        public CannotPublishWmiInformation(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// An exception passed here goes to the additional data, not the body, whatever its position
    /// among the arguments. Only the non-exception values count toward the five body slots.
    /// </summary>
    public class DatabaseConnectionError : CoreTraceEvent
    {
        public DatabaseConnectionError(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class DatabaseConnectionSuccessful : CoreTraceEvent
    {
        public DatabaseConnectionSuccessful(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class DatabaseSchemaMigrationFailed : CoreTraceEvent
    {
        public DatabaseSchemaMigrationFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class DatabaseSchemaMigrationNotPossible : CoreTraceEvent
    {
        public DatabaseSchemaMigrationNotPossible(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class DatabaseSchemaMigrationStarted : CoreTraceEvent
    {
        public DatabaseSchemaMigrationStarted(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class DatabaseSchemaMigrationSuccessful : CoreTraceEvent
    {
        public DatabaseSchemaMigrationSuccessful(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class DuplicateMessageFound : CoreTraceEvent
    {
        public DuplicateMessageFound(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// Behaves like every params-forwarding event here: it adds no fields or checks, so a change in
    /// output format belongs in CoreTraceEvent.
    /// </summary>
    public class ErrorWhenExpiringVibItems : CoreTraceEvent
    {
        public ErrorWhenExpiringVibItems(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class ErrorWhenLoadingExpiredVibItems : CoreTraceEvent
    {
        public ErrorWhenLoadingExpiredVibItems(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class ErrorWhenTryingToStartFailedSchedule : CoreTraceEvent
    {
        public ErrorWhenTryingToStartFailedSchedule(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FailedScheduleStarted : CoreTraceEvent
    {
        public FailedScheduleStarted(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FileWatcherError : CoreTraceEvent
    {
        public FileWatcherError(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FileWatchingRestarted : CoreTraceEvent
    {
        public FileWatchingRestarted(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FolderDroppingErrorProcessingFile : CoreTraceEvent
    {
        public FolderDroppingErrorProcessingFile(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FolderDroppingFileReadTimeout : CoreTraceEvent
    {
        public FolderDroppingFileReadTimeout(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FolderDroppingInvalidIncomingFolderPath : CoreTraceEvent
    {
        public FolderDroppingInvalidIncomingFolderPath(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FolderDroppingMessageInitFailed : CoreTraceEvent
    {
        public FolderDroppingMessageInitFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FolderDroppingProcessingFailure : CoreTraceEvent
    {
        public FolderDroppingProcessingFailure(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class FolderDroppingProcessingRestored : CoreTraceEvent
    {
        public FolderDroppingProcessingRestored(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// Renaming or moving this class changes its full name, which is the key for its id and text,
    /// so the event would no longer be found under its old entry.
    /// </summary>
    public class GetSigningQueueEntriesFailed : CoreTraceEvent
    {
        public GetSigningQueueEntriesFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class GotContextIdFromSentMessageId : CoreTraceEvent
    {
        public GotContextIdFromSentMessageId(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class GotMessagesToResend : CoreTraceEvent
    {
        public GotMessagesToResend(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class HelseIdTokenManagerEvent : CoreTraceEvent
    {
        public HelseIdTokenManagerEvent(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class InteractionRebuildFailed : CoreTraceEvent
    {
        public InteractionRebuildFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class InteractionRebuildStarted : CoreTraceEvent
    {
        public InteractionRebuildStarted(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class InteractionRebuildSuccessful : CoreTraceEvent
    {
        public InteractionRebuildSuccessful(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class LoadPendingMessagesFailed : CoreTraceEvent
    {
        public LoadPendingMessagesFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class LoadPendingMessagesSucceeded : CoreTraceEvent
    {
        public LoadPendingMessagesSucceeded(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// Forwards whatever it is given. Callers may pass fewer than five values, because the base
    /// pads the rest with empty strings.
    /// </summary>
    public class M96PrescriptionCannotBeSaved : CoreTraceEvent
    {
        public M96PrescriptionCannotBeSaved(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class MessageErrorSaveFailed : CoreTraceEvent
    {
        public MessageErrorSaveFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class MessageFileErrorFileToBig : CoreTraceEvent
    {
        public MessageFileErrorFileToBig(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class MessageFileErrorNoMsgHeadTagFound : CoreTraceEvent
    {
        public MessageFileErrorNoMsgHeadTagFound(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class MessageInitSucceeded : CoreTraceEvent
    {
        public MessageInitSucceeded(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class MessageProcessingFailed : CoreTraceEvent
    {
        public MessageProcessingFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class MessageProcessingFailure : CoreTraceEvent
    {
        public MessageProcessingFailure(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class NACKSendingFailed : CoreTraceEvent
    {
        public NACKSendingFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class NackEnqueued : CoreTraceEvent
    {
        public NackEnqueued(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class NackReceived : CoreTraceEvent
    {
        public NackReceived(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class NoAckResent : CoreTraceEvent
    {
        public NoAckResent(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class OriginalAckResent : CoreTraceEvent
    {
        public OriginalAckResent(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class OriginalContextId : CoreTraceEvent
    {
        public OriginalContextId(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class ParsingForNACKSendingFailed : CoreTraceEvent
    {
        public ParsingForNACKSendingFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// Unlike the other events, this one takes exactly three named values and forwards them in the
    /// order libId, reseptId, m25Item. With (7, null, "x") the body becomes ["7", "", "x", "", ""].
    /// If one of them is an Exception, it moves to the additional data and the later values shift
    /// up one slot.
    /// </summary>
    public class PrescriptionLineRejected : CoreTraceEvent
    {
        public PrescriptionLineRejected(object libId, object reseptId, object m25Item)
            : base(libId, reseptId, m25Item)
        {
        }
    }

    public class ProcessingSchedule : CoreTraceEvent
    {
        public ProcessingSchedule(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class RfQueryFailure : CoreTraceEvent
    {
        public RfQueryFailure(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class RunningTask : CoreTraceEvent
    {
        public RunningTask(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// Values are stringified when the event is constructed, so later changes to a mutable argument
    /// do not alter the logged text.
    /// </summary>
    public class ScheduleStateChanged : CoreTraceEvent
    {
        public ScheduleStateChanged(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class ScheduleWorkerExecutionError : CoreTraceEvent
    {
        public ScheduleWorkerExecutionError(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class ScheduleWorkerExecutionRecovered : CoreTraceEvent
    {
        public ScheduleWorkerExecutionRecovered(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class StartScheduleManager : CoreTraceEvent
    {
        public StartScheduleManager(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class StartScheduleWorker : CoreTraceEvent
    {
        public StartScheduleWorker(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class StopSchedule : CoreTraceEvent
    {
        public StopSchedule(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class StopScheduleError : CoreTraceEvent
    {
        public StopScheduleError(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class StopScheduleManager : CoreTraceEvent
    {
        public StopScheduleManager(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class StopScheduleWorker : CoreTraceEvent
    {
        public StopScheduleWorker(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class StopSchedules : CoreTraceEvent
    {
        public StopSchedules(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class TaskRecovered : CoreTraceEvent
    {
        public TaskRecovered(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// No argument check is made, so an empty call still yields a five-slot body of empty strings
    /// and an empty additional-data entry.
    /// </summary>
    public class UserAuthenticationFailed : CoreTraceEvent
    {
        public UserAuthenticationFailed(params object[] parameters)
            : base(parameters)
        {
        }
    }

    public class WindowsAuthenticationType : CoreTraceEvent
    {
        public WindowsAuthenticationType(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// A separate type from StopScheduleError and StartScheduleManager, so each has its own entry
    /// and the failure to start is configured apart from them.
    /// </summary>
    public class StartScheduleError : CoreTraceEvent
    {
        public StartScheduleError(params object[] parameters)
            : base(parameters)
        {
        }
    }

    /// <summary>
    /// Kept as its own type rather than a flag on RunningTask, so the failed run and the normal run
    /// resolve to different entries while sharing the same argument handling.
    /// </summary>
    public class ErrorRunningTask : CoreTraceEvent
    {
        public ErrorRunningTask(params object[] parameters)
            : base(parameters)
        {
        }
    }
}
