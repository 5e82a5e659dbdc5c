using System;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.Task
{
    /// <summary>
    /// Provides a task interface for an object that is not satisfied by existing VSphere task implementations, such as a streamed output.
    /// </summary>
    public interface ClientSideTask : TaskInterop
    {
        void Cancel();

        /// <summary>
        /// Errors gather here while the task runs; a terminating error ends it and is exposed
        /// separately.
        /// </summary>
        ICollection<Types.V1.ErrorHandling.VimException.VimException> NonTerminatingErrorList { get; }

        Exception TerminatingError { get; }
    }
}
