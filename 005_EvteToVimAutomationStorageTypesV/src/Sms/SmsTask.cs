using System;

using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;


namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// Read-only view of a storage-management task: it declares only getters, so implementers
    /// decide how values are refreshed. CompletionTime and StartTime are non-nullable DateTime, so
    /// an unfinished task still returns some value rather than null. Result is typed object and
    /// State is a plain string, so callers must cast and compare text themselves.
    /// </summary>
    public interface SmsTask
    {

        /// <summary>
        /// Gets the key of the Sms Task
        /// </summary>
        string Key { get; }
        /// <summary>
        /// Gets the Vm Ref id for which the sms task was performed
        /// </summary>
        string ObjectMoRefId { get; }
        /// <summary>
        /// Gets the Completion Time of the Task
        /// </summary>
        DateTime CompletionTime { get; }
        /// <summary>
        /// Gets the Start time of the Task
        /// </summary>
        DateTime StartTime { get; }
        /// <summary>
        /// Gets the Failed task ErrorMessage specified that maps to Sms specific error mapped to a validation/provider error
        /// </summary>
        VimException.MethodFault Error { get; }
        /// <summary>
        /// Gets the progress percentage of the task
        /// </summary>
        int Progress { get; }
        /// <summary>
        /// Gets the Result of what the Task does. Supports result for Fetch Objects
        /// </summary>
        object Result { get; }
        /// <summary>
        /// Gets the Task State as running, error or success
        /// </summary>
        string State { get; }
        /// <summary>
        /// Gets the sms TaskMoRefId for the corresponding sms task.
        /// </summary>
        string TaskMoRefId { get; }

    }
}
