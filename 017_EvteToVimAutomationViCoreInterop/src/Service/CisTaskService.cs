using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    /// <summary>
    /// Contract for listing, reading and cancelling CIS tasks. Cancelling a task and looking up its
    /// server only work after RegisterTaskService has been called.
    /// </summary>
    public interface CisTaskService
    {
        /// <summary>
        /// Return all CIS tasks
        /// </summary>
        IEnumerable<CisTaskInterop> GetTasks();

        /// <summary>
        /// Retrieves the info of the CIS task with the given unique identifier (moid) in the given vCenter Server system.
        /// </summary>
        /// <param name="id">The CIS task unique identifier (moid).</param>
        CisTaskInterop GetTask(string id);

        /// <summary>
        /// Returns CIS tasks for the given context.
        /// The current context is used if no context is specified.
        /// </summary>
        IEnumerable<CisTaskInterop> GetTasks(IEnumerable<string> ids);

        /// <summary>
        /// Cancels a CIS task.
        /// Note that service must be registered for tasks with RegisterTaskService prior to usage of this method
        /// </summary>
        /// <param name="id">The unique identifier of the task that will be cancelled.</param>
        void CancelTask(string id);

        /// <summary>
        /// Return the id of the server associated with a given task.
        /// Note that service must be registered for tasks with RegisterTaskService prior to usage of this method
        /// </summary>
        /// <param name="id">The unique identifier of the task.</param>
        /// <returns>A string containg the id of the server of the given task</returns>
        string GetTaskServerId(string id);

        /// <summary>
        /// Registers general CIS task service so it's available for usage through the API cmdlets.
        /// Prerequisite for this is an already existing or provided server connection.
        /// </summary>
        /// <param name="serviceId">Service name -the name of the service that implements the cancel task method</param>
        /// <param name="minApiMajorVersion">Minimum version of the service. Since API 7.7.0 this parameter is deprecated; -1 may be provided</param>
        void RegisterTaskService(string serviceId, int minApiMajorVersion);

        /// <summary>
        /// Registers general CIS task service so it's available for usage through the API cmdlets.
        /// Prerequisite for this is an already existing or provided server connection.
        /// </summary>
        /// <param name="serviceId">Service name -the name of the service that implements the cancel task method</param>
        /// <param name="minApiMajorVersion">Minimum major version of the service. Since API 7.7.0 this parameter is deprecated; -1 may be provided</param>
        /// <param name="minApiMinorVersion">Minimum minor version of the service.</param>
        void RegisterTaskService(string serviceId, int minApiMajorVersion, int minApiMinorVersion);

        /// <summary>
        /// Registers general CIS task service so it's available for usage through the API cmdlets.
        /// Prerequisite for this is an already existing or provided server connection.
        /// </summary>
        /// <param name="serviceId">Service name -the name of the service that implements the cancel task method</param>
        /// <param name="minApiMajorVersion">Minimum major version of the service. Since API 7.7.0 this parameter is deprecated; -1 may be provided</param>
        /// <param name="minApiMinorVersion">Minimum minor version of the service.</param>
        /// <param name="minApiRevisionVersion">Minimum minor revision of the service.</param>
        void RegisterTaskService(string serviceId, int minApiMajorVersion, int minApiMinorVersion, int minApiRevisionVersion);
    }
}
