/*
 * Wraps a transit gateway's id and region string as an output object, and builds a region object
 * from that string on the same connection.
 */
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
    /// <summary>
    /// Represents an SDDC Group Transit Gateway object.
    /// </summary>
    internal class VmcSddcGroupTransitGatewayImpl : VmcObjectImpl, VmcSddcGroupTransitGatewayInterop
    {
        public VmcSddcGroupTransitGatewayImpl(string id, string region, string connectionId) : base(id, "TransitGateway", connectionId)
        {
            Region = new VmcRegionImpl(region, connectionId);
        }

        public VmcRegion Region { get; }
        public override string ToString()
        {
            // The format puts the region object's Id before the gateway's own Id.
            return string.Format("Transit Gateway {0}: {1}", Region.Id, Id);
        }
    }
}
