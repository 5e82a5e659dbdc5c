/*
 * NSX-T client on the shared client base that exposes its connection component as an
 * NsxtConnectionService and reads the version and appliance type from it.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using EvteTo.VimAutomation.Cis.Core.Util10;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1;
using EvteTo.VimAutomation.Cis.Nsxt.Interop.V1.Service;
using EvteTo.VimAutomation.Cis.Nsxt.Types.V1;

namespace EvteTo.VimAutomation.Cis.Nsxt.Impl.V1
{
    public class NsxtClientImpl : CisClientBaseImpl, NsxtClient
    {
        public NsxtClientImpl(CisClientCustomizationsProvider clientCustomizationsProvider)
            : base(clientCustomizationsProvider)
        {
        }

        public NsxtConnectionService ConnectionService
        {
            get
            {
                // An explicit cast: a connection component of another type throws
                // InvalidCastException, and a null one yields null.
                return (NsxtConnectionService)this.Components.ConnectionBase;
            }
        }

        public NsxtVersion NsxtVersion
        {
            get
            {
                return ConnectionService?.NsxtVersion;
            }
        }

        public NsxtApplianceType NsxtApplianceType
        {
            get
            {
                // With no connection service, NsxtVersion is null and the appliance type falls
                // back to the enum's default value.
                return ConnectionService?.NsxtApplianceType ?? default(NsxtApplianceType);
            }
        }
    }
}
