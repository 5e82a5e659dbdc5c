/*
 * Remote network topology kinds; HCIMESH is 2.
 */
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan
{
    public enum VsanRemoteNetWorkTopologyType
    {
      Symmetric,
      Asymmetric,
      HCIMESH
    }
}
