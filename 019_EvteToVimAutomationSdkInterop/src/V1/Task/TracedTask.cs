using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Interop.V1.Task
{
    /// <summary>
    /// Encapsulates a task in vSphere.
    /// </summary>
    public interface TracedTask
    {
        /// <summary>
        /// The locators through which this task was found.
        /// </summary>
        IList<string> Locators { get; }

        /// <summary>
        /// Provides a representation of a task in vSphere.
        /// </summary>
        /// <remarks> Instances of the class are not final results of operation parameter binding.
        /// Providers are obliged to implement VIObject interface over a concrete instance type to enable instance conversion from interop to native type.       
        /// </remarks>
        TaskInterop Task { get; }
    }
}
