/*
 * Converts a vmc-model task view into a task interop, description optional.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action
{
    public interface IVmcTaskConverter
    {
        TaskInterop ToVmcTask(evteto.vmc.model.Task taskView, string description = null);
    }
}
