/*
 * Error service contract that keeps ErrorCallback objects on a stack through push, pop and peek,
 * and passes VimException values to processing.
 */
using System;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.ErrorHandling
{
    /// <summary>
    /// Has the same shape as ErrorCallback.ProcessError: a VimException in and a bool out.
    /// </summary>
    public delegate bool ErrorHandler(Types.V1.ErrorHandling.VimException.VimException error);

    public interface ErrorCallback
    {
        bool ProcessError(Types.V1.ErrorHandling.VimException.VimException ex);
    }

    public interface CoreErrorServiceInterop
    {
        void PushCallback(ErrorCallback errorCallback);

        ErrorCallback PopCallback();

        ErrorCallback PeekCallback();

        void ProcessError(Types.V1.ErrorHandling.VimException.VimException ex);

        void ProcessErrorEnsureNonTerminating(Types.V1.ErrorHandling.VimException.VimException ex);

        bool IsDistributedTerminatingError(Exception ex);

        void SetDistributedTerminatingError(Exception ex, bool isDistributed);
    }
}
