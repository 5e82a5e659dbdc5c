/*
 * Declares a contract for looking up restore points for a set of virtual machines, starting a
 * restore from one of them, and converting the result of a finished task; the restore call's task
 * type differs from the converter's input task type.
 */
using System.Collections.Generic;
using System.Security.Permissions;
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.VsanDataProtection;
using EvteTo.VimAutomation.Storage.Types.V1.VsanDataProtection;
using EvteTo.VimAutomation.ViCore.Interop;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;

namespace EvteTo.VimAutomation.Storage.Interop.V1.Service
{
    public interface VsanDataProtectionService
    {
        /// <summary>
        /// Takes an array of virtual machines and returns a lazily typed sequence of restore
        /// points.
        /// </summary>
        IEnumerable<VsanRestorePointInterop> GetVsanRestorePointByVM(VirtualMachineInterop[] vmList);

        /// <summary>
        /// Returns the SDK task type rather than the imported ViCore one, which is why the name is
        /// fully qualified.
        /// </summary>
        EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop RestoreVsanVM(VsanRestorePointInterop restorePoint, string vmName, bool powerOn, RestoreType restoreType, VirtualPortGroupBaseInterop defaultPortGroup, FolderInterop folder, VIContainerInterop resourcePool, VMHostInterop vmHost, SpbmStoragePolicyInterop storagePolicy);

        /// <summary>
        /// Follows the try pattern: the bool reports success and convertedResult carries the
        /// converted value.
        /// </summary>
        bool VsanDpTaskResultConverter(TaskInterop task, EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInfo taskInfo, out object convertedResult);
    }
}
