/*
 * Adds a display name to the base output object; the organization, cluster, outpost and SDDC group
 * types pass theirs through here, and ToString prints it instead of the id.
 */
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class VmcNamedObjectImpl : VmcObjectImpl
   {
      public VmcNamedObjectImpl(string id, string name, string distinguishedNameKey, string connectionId)
         : base(id, distinguishedNameKey, connectionId)
      {
         Name = name;
      }

      public string Name { get; }

      public override string ToString()
      {
         return Name;
      }
   }
}
