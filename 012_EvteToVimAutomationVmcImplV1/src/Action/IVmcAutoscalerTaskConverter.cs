/*
 * Converts an autoscaler-model task view into a task interop, optionally described.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action
{
    public interface IVmcAutoscalerTaskConverter
    {
        TaskInterop ToVmcTask(evteto.model.Task taskView, string description = null);
    }
}
