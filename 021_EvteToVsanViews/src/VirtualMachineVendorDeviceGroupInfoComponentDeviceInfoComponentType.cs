/*
 * Lists the component types of a vendor device group, numbered from 0.
 */
namespace EvteTo.Vsan.Views
{
   //// VirtualMachineVendorDeviceGroupInfoComponentDeviceInfoComponentType enum
   // Code generator version: 0

   public enum VirtualMachineVendorDeviceGroupInfoComponentDeviceInfoComponentType
   {
      /// <summary>
      /// pciPassthru is 0 and dvx is 3.
      /// </summary>
      pciPassthru, nvidiaVgpu, sriovNic, dvx,
}
}
