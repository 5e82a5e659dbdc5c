/*
 * Represents a VMC user as a named cmdlet object, passing the id, name, distinguished-name key and
 * connection ID to the base class unchanged.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Vmc.Impl.V1.Service;
using sdkInterop = EvteTo.VimAutomation.Sdk.Interop;
using vmcInterop = EvteTo.VimAutomation.Vmc.Interop;
using vmcTypes = EvteTo.VimAutomation.Vmc.Types.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   class VmcUserImpl : VmcNamedObjectImpl, vmcInterop.V1.CmdletObject.VmcUserInterop
   {
      public VmcUserImpl(string id, string name, string distinguishedNameKey, string connectionId)
            : base(id, name, distinguishedNameKey, connectionId)
      { }

      /// <summary>
      /// Formats the user as its name alone.
      /// </summary>
      public override string ToString()
      {
         return Name;
      }
   }
}
