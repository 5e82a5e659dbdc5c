using System;

namespace EvteTo.VimAutomation.Sdk.Interop.V1
{
    /// <summary>
    /// Clients are reference counted; RefCount shows how many objects are using this client.
    /// </summary>
    public interface VIClient : IDisposable
    {
        string ServerUri { get; }
        string ConnectionId { get; }
        int RefCount { get; }

        /// <summary>
        /// Increments the number of objects utilizing the client
        /// </summary>
        /// <returns>References count after increment operation</returns>
        int CaptureRef();

        /// <summary>
        /// Decrements the number of objects utilizing the client
        /// </summary>
        /// <returns>References count after decrement operation</returns>
        int ReleaseRef();

        void Connect();

        void Disconnect();
    }
}
