namespace EvteTo.VimAutomation.ViCore.Interop.V1
{
    /// <summary>
    /// Indicates the type of a VIMSoap object
    /// </summary>
    public enum ApiType
    {
        /// <summary>
        /// VirtualCenter
        /// </summary>
        VirtualCenter,

        /// <summary>
        /// HostAgent
        /// </summary>
        HostAgent
    }

    /// <summary>
    /// ApiVersion is a float here but a bit-flag enum elsewhere. Converting between the two is up
    /// to the caller.
    /// </summary>
    public struct ApiInfo
    {
        public string ApiNamespace;
        public ApiType ApiType;
        public float ApiVersion;
    }
}
