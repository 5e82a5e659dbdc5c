/*
 * Represents a region by id alone under the "VmcRegion" key; ToString adds a prefix, so us-west-2
 * prints "Region us-west-2".
 */
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class VmcRegionImpl : VmcObjectImpl, VmcRegionInterop
   {
      public VmcRegionImpl(string id, string connectionId) : base(id, "VmcRegion", connectionId)
      {
      }

      public override string ToString()
      {
         return "Region " + Id;
      }
   }
}
