/*
 * Pairs a profile ID with a MethodFault, reached through an alias for VimException.
 */
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public interface SpbmProfileOperationResult
    {
        string ProfileId { get; }

        VimException.MethodFault Fault { get; }
    }
}
