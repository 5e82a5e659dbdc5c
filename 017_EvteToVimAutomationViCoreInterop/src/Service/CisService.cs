using EvteTo.VimAutomation.Cis.Core.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    /// <summary>
    /// Gives access to the CIS client and reports whether it is connected.
    /// </summary>
    public interface CisService
    {
        /// <summary>
        /// Returns a CIS client for the given protocol.
        /// </summary>
        CisClient GetCisClient(string protocol);

        /// <summary>
        /// Returns the current CisClient instance.
        /// </summary>
        CisClient CisClient { get; }

        /// <summary>
        /// Returns whether the service is connected or not.
        /// </summary>
        bool IsConnected { get; }
    }
}
