namespace EvteTo.VimAutomation.Storage.Types.V1.Sms
{
    /// <summary>
    /// VasaProviderType used to discover all vasa 2.0 capable storage provider.
    /// Vasa 2.0 capable provider should return VASA 2.0 persistence service type
    /// DataService Vasa provider is for access the replication service or data service.
    /// It will return vvol replication groups only.
    /// While the persistence service type Vasa provider is for accessing vvol containers.
    /// If vvol replication is supported, EvteTo will use persistence provider to
    /// discover replicated vvol containers.
    /// </summary>
    public enum VasaProviderType
    {
        /// <summary>
        /// Only providers reporting Persistence are used to discover containers. DataService
        /// providers yield replication groups.
        /// </summary>
        Persistence,
        DataService,
        Unknown
    }
}
