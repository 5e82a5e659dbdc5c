using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///A collection of VMX runtime configuration options currently in effect for a virtual machine.
   ///</summary>
   public class VirtualMachineVmxRuntimeInfo : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///VMX runtime configuration options currently in effect.
      ///</summary>
      public EvteTo.Vim.OptionValue[] VmxRuntimeConfig { get; set; }
   }
}
