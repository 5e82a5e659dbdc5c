/*
 * Read-only result of a placement check that pairs one storage resource with the faults reported
 * as errors and warnings.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface PlacementCompatibilityResult
    {
        StorageResource StorageHub { get; }
        /// <summary>
        /// Errors and warnings share the SDK's MethodFault type through the VimException alias.
        /// </summary>
        VimException.MethodFault[] Error { get; }
        VimException.MethodFault[] Warning { get; }
    }
}
