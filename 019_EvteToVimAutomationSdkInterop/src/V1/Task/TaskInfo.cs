/*
 * Settable record of a task: its state, timing, progress, entity, key, error, reason and result.
 * Start time, complete time and progress are nullable, so they can be absent, while queue time
 * always holds a value.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.Task
{
    public interface TaskInfo
    {
        bool Cancelable { get; set; }
        bool Cancelled { get; set; }
        DateTime? CompleteTime { get; set; }
        string DescriptionId { get; set; }
        string Entity { get; set; }
        string EntityName { get; set; }
        Object Error { get; set; }
        int EventChainId { get; set; }
        string Key { get; set; }
        string[] Locked { get; set; }
        string Name { get; set; }
        int? Progress { get; set; }
        DateTime QueueTime { get; set; }
        Object Reason { get; set; }
        Object Result { get; set; }
        DateTime? StartTime { get; set; }
        TaskState State { get; set; }
        string Task { get; set; }
    }
}
