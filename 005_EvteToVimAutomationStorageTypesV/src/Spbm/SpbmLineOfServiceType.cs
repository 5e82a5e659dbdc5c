/*
 * Lists line-of-service kinds; members take implicit values 0 to 10 in order, so inserting one
 * renumbers the rest.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public enum SpbmLineOfServiceType
    {
        Persistence,
        Inspection,
        Compression,
        Encryption,
        Replication,
        Caching,
        DataProvider,
        DatastoreIoControl,
        None,
        DataService,
        IOFilter
    }
}
