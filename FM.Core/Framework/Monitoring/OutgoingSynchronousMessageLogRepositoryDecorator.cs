/*
 * Wraps an outgoing synchronous message log repository and mirrors each logged step in performance
 * counters keyed by service name. A request increments that service's Pending counter, and each
 * kind of response moves one message from Pending to Done, Warning, Nack or Error. Counters change
 * only after the inner repository call returns, so a write that throws leaves them untouched.
 */
using System;
using System.Xml.Linq;
using FM.Common.Framework.Logging;
using FM.Core.Repositories;

namespace FM.Core.Framework.Monitoring
{
    public class OutgoingSynchronousMessageLogRepositoryDecorator : IOutgoingSynchronousMessageLogRepository
    {
        private readonly IOutgoingSynchronousMessageLogRepository repository;
        private readonly IPerformanceCounterManager performanceCounterManager;

        public OutgoingSynchronousMessageLogRepositoryDecorator(IOutgoingSynchronousMessageLogRepository repository, IPerformanceCounterManager performanceCounterManager)
        {
            this.repository = repository;
            this.performanceCounterManager = performanceCounterManager;
        }

        public Guid LogPendingRequestMessage(string serviceName, XElement message, Guid? patientId = null, Guid? documentId = null, Guid? userId = null)
        {
            var result = repository.LogPendingRequestMessage(serviceName, message, patientId, documentId, userId);
            // Service names without a counter type, and states not listed for that type, are
            // no-ops in PerformanceCounterManager, so logging behaves the same for uncounted
            // services.
            performanceCounterManager.Increment(serviceName, MessageLogState.Pending);
            return result;
        }

        public void LogSuccessfulResponseMessage(string serviceName, XElement message, Guid parentLogId)
        {
            repository.LogSuccessfulResponseMessage(serviceName, message, parentLogId);
            performanceCounterManager.Decrement(serviceName, MessageLogState.Pending);
            performanceCounterManager.Increment(serviceName, MessageLogState.Done);
        }

        public void LogUnsuccessfulResponseMessageAsWarning(string serviceName, XElement message, Guid parentLogId)
        {
            repository.LogUnsuccessfulResponseMessageAsWarning(serviceName, message, parentLogId);
            performanceCounterManager.Decrement(serviceName, MessageLogState.Pending);
            // Only one type lists Warning; for the others the Pending decrement still happens but
            // the Warning increment does nothing, so the message leaves every counter.
            performanceCounterManager.Increment(serviceName, MessageLogState.Warning);
        }

        public void LogUnsuccessfulResponseMessage(string serviceName, XElement message, Guid parentLogId)
        {
            repository.LogUnsuccessfulResponseMessage(serviceName, message, parentLogId);
            performanceCounterManager.Decrement(serviceName, MessageLogState.Pending);
            performanceCounterManager.Increment(serviceName, MessageLogState.Nack);
        }

        public void LogExceptionResponse(string serviceName, Exception exception, Guid parentLogId, MessageLogFlag parentDocumentFlag)
        {
            repository.LogExceptionResponse(serviceName, exception, parentLogId, parentDocumentFlag);
            performanceCounterManager.Decrement(serviceName, MessageLogState.Pending);
            performanceCounterManager.Increment(serviceName, MessageLogState.Error);
        }
    }
}
