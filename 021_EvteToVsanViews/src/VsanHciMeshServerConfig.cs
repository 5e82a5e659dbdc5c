/*
 * Holds one unicast info object as the server config's only field.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanHciMeshServerConfig : DynamicData
    {
        public VsanHostServerClusterUnicastInfo UnicastInfo { get; set; }
    }

}
