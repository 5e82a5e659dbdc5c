/*
 * Converts a draas-model task view into a task interop, optionally with a description.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action
{
    public interface IVmcDraasTaskConverter
    {
        TaskInterop ToVmcTask(evteto.vmc.draas.model.Task taskView, string description = null);
    }
}
