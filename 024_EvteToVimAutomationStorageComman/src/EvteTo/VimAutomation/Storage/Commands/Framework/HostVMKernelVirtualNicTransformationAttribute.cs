using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking.Nic;

namespace EvteTo.VimAutomation.Storage.Commands.Framework
{
   public partial class HostVMKernelVirtualNicTransformationAttribute
   {
      /// <summary>
      /// A VMkernel adapter gives its device name (such as vmk1); strings and other inputs pass
      /// through unchanged.
      /// </summary>
      private static object TransformSingleItem(object inputObject)
      {
         if (inputObject is PSObject)
         {
            inputObject = ((PSObject)inputObject).BaseObject;
         }

         return inputObject is HostVMKernelVirtualNic ? ((HostVMKernelVirtualNic)inputObject).DeviceName : inputObject;
      }
   }
}
