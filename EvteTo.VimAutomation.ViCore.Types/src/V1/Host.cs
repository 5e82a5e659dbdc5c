/*
 * Host types: enums, plus interfaces that build on VIObject or V1.ExtensionData and add no members
 * of their own.
 */
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Types.V1.Host
{
   public enum AdvancedSettingType
   {
   }

   public interface HostService : VIObject, V1.ExtensionData
   {
   }

   public interface HostFirmware : V1.ExtensionData
   {
   }

   public interface VMHostPatch : V1.ExtensionData
   {
   }

   public interface VMHostPatchResult : V1.ExtensionData
   {
   }

   public interface VmHostSnmp : V1.ExtensionData
   {
   }

   public interface VMHostRoute : V1.ExtensionData
   {
   }

   public interface VMHostAuthentication : V1.ExtensionData
   {
   }

   public interface VMHostFirewallDefaultPolicy : V1.ExtensionData
   {
   }

   public enum HostServicePolicy
   {
   }

   public interface NamedIPEndPoint
   {
   }

   public enum PciDeviceClass
   {
   }

   public interface VMHostFirewallException : V1.ExtensionData
   {
   }

   /// <summary>
   /// Members take the values 0 to 3 in order, so default(VMHostState) reads as Connected rather
   /// than as an unknown state.
   /// </summary>
   public enum VMHostState
   {
      Connected,
      Disconnected,
      Maintenance,
      NotResponding
   }
}
