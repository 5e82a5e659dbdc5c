/*
 * Names the two connectivity kinds: public and private.
 */
namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory
{
    internal enum ConnectivityType
    {
        PUBLIC,
        PRIVATE
    }
}
