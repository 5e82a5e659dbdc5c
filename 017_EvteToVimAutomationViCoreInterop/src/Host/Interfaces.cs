/*
 * Interop faces for host details such as firmware, hardware, patches, routes, time zones, modules,
 * SNMP and host profile pieces. All but one declare no members and extend nothing.
 */
namespace EvteTo.VimAutomation.ViCore.Interop.V1.Host
{
   public interface HostFirmwareBundleInterop
   {
   }

   public interface HostFirmwareInterop
   {
   }

   public interface TrapTargetInterop
   {
   }

   public interface VMHostAuthenticationInterop
   {
   }

   public interface VMHostFirewallDefaultPolicyInterop
   {
   }

   public interface VMHostHardwareInterop
   {
   }

   public interface VMHostPatchInterop
   {
   }

   public interface VMHostPciDeviceInterop
   {
   }

   public interface VMHostProfileImageCacheConfigurationInterop
   {
   }

   public interface VMHostProfileIncomplianceInterop
   {
   }

   public interface VMHostProfileInputInterop
   {
   }

   public interface VMHostProfileStorageDeviceConfigurationInterop
   {
   }

   public interface VMHostProfileUserConfigurationInterop
   {
   }

   public interface VMHostProfileVmPortGroupConfigurationInterop
   {
   }

   public interface VMHostRouteInterop
   {
   }

   public interface VMHostTimeZoneInterop
   {
   }

   public interface VmHostModuleInterop
   {
   }

   public interface VmHostSnmpInterop
   {
   }

   /// <summary>
   /// The only face here that inherits: it joins object interop with the public host service type.
   /// </summary>
   public interface HostServiceInterop : V1.VIObjectInterop, Types.V1.Host.HostService
   {
   }
}
