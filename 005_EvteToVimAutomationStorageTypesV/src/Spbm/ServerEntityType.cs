/*
 * Lists the entity kinds a server object can be, plus an unknown member.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public enum ServerEntityType
    {
        /// <summary>
        /// As the first member with value 0, this is the default of an unset field.
        /// </summary>
        datastore,

        virtualMachine,

        virtualDiskId,

        virtualDiskUUID,

        unknown
    }
}
