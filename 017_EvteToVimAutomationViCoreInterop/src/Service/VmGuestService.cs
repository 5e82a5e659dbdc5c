using System;
using System.Collections.Generic;

using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.OSCustomization;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Interop.V1.VM.Guest;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteToTypes = EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.OSCustomization;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   /// <summary>
   /// VM Guest Service Interop Interface.
   /// </summary>
   public interface VmGuestService
   {
      /// <summary>
      /// Get VM guest identity by VM UID of the VM guest to get.
      /// </summary>
      /// <param name="vmUid">VM UID of the VM guest to get</param>
      /// <returns>VMGuestInterop contains the identity of the guest.</returns>
      VMGuestInterop GetVmGuest(string vmUid);

      /// <summary>
      /// Restart VM guest by VM UID of the VM guest to restart.
      /// </summary>
      /// <param name="vmUid">VM UID of the VM guest to restart</param>
      /// <returns>VMGuestInterop contains the identity of the guest.</returns>
      VMGuestInterop RestartVmGuest(string vmUid);

      /// <summary>
      /// Shut down a VM guest by VM UID of the VM guest to shut down.
      /// </summary>
      /// <param name="vmUid">VM UID of the VM guest to shut down</param>
      /// <returns>VMGuestInterop contains the identity of the guest.</returns>
      VMGuestInterop ShutdownVmGuest(string vmUid);

      /// <summary>
      /// Suspend VM guest by VM UID of the VM guest to suspend.
      /// </summary>
      /// <param name="vmUid">VM UID of the VM guest to suspend</param>
      /// <returns>VMGuestInterop contains the identity of the guest.</returns>
      VMGuestInterop SuspendVmGuest(string vmUid);

      /// <summary>
      /// Retrieve VMGuestDisk object by VirtualMachine UID.
      /// </summary>
      /// <param name="vmUidList">A string array that contains VirtualMachine UID</param>
      /// <param name="diskPathList">A string array that contains desired disk path</param>
      /// <returns>A list that contains VMGuestDiskInterop object</returns>
      IList<VMGuestDiskInterop> GetVmGuestDisksByVmUids(
         IList<string> vmUidList,
         IList<string> diskPathList);

      /// <summary>
      /// Retrieve VMGuestDisk object by VMGuest UID.
      /// </summary>
      /// <param name="vmGuestUidList">A string array that contains VMGuest UID</param>
      /// <param name="diskPathList">A string array that contains desired disk path</param>
      /// <returns>A list that contains VMGuestDiskInterop object</returns>
      IList<VMGuestDiskInterop> GetVmGuestDisksByGuestUids(
         IList<string> vmGuestUidList,
         IList<string> diskPathList);

      /// <summary>
      /// Retrieve VirtualHarddisk object by VMGuestDisk UID.
      /// </summary>
      /// <param name="vmGuestDiskUidList">A string array that contains VMGuestDisk UID</param>
      /// <returns>A list that contains VirtualHarddisk object or null if the VMGuestDisk isn't virtual hard disk</returns>
      IList<HardDiskInterop> GetVirtualHarddiskByGuestDisk(IList<string> vmGuestDiskUidList);

      /// <summary>
      /// Retrieve VMGuestDisk object by VirtualHarddisk UID.
      /// </summary>
      /// <param name="virtualHarddiskUidList">A string array that contains VirtualHarddisk UID</param>
      /// <param name="diskPathList">A string array that contains desired disk path</param>
      /// <returns>A list that contains VMGuestDiskInterop object</returns>
      IList<VMGuestDiskInterop> GetVmGuestDisksByVirtualHarddisk(
         IList<string> virtualHarddiskUidList,
         IList<string> diskPathList);

      /// <summary>
      /// Mounts the EvteTo Tools CD installer as a CD-ROM for the guest operating 
      /// system.
      /// </summary>
      /// <param name="vmUid">The VM UID of the virtual machine from which to mount 
      /// the included CD</param>
      void MountVmTools(string vmUid);

      /// <summary>
      /// Unmounts the EvteTo Tools CD installer for the guest operating system.
      /// </summary>
      /// <param name="vmUid">The VM UID of the virtual machine from which to unmount 
      /// the included CD</param>
      void DismountVmTools(string vmUid);

      /// <summary>
      /// Upgrades EvteTo Tools or Virtual Hardware.
      /// </summary>
      /// <param name="vmUid">The VM UID of that you want to upgrade</param>
      /// <param name="noReboot">Indicates whether to skip rebooting the VM after the upgrade</param>
      TaskInterop UpdateVmTools(string vmUid, bool noReboot);
 
      /// <summary>
      /// Waits until EvteTo Tools has fully loaded and initialized on the VM guest.
      /// </summary>
      /// <param name="vm">Virtual machine</param>
      /// <param name="timeoutSeconds">Timeout in seconds</param>
      /// <param name="hostUsername">Username for the host credentials</param>
      /// <param name="hostPassword">Password for the host credentials</param>
      /// <returns>Task</returns>
      TaskInterop WaitTools(
         VirtualMachineInterop vm,
         int timeoutSeconds,
         string hostUsername,
         System.Security.SecureString hostPassword);

      /// <summary>
      /// Waits until EvteTo Tools has fully loaded and initialized on the VM guest.
      /// </summary>
      /// <param name="vmGuest">VM guest</param>
      /// <param name="timeoutSeconds">Timeout in seconds</param>
      /// <param name="hostUsername">Username for the host credentials</param>
      /// <param name="hostPassword">Password for the host credentials</param>
      /// <returns>Task</returns>
      TaskInterop WaitTools(
         VMGuestInterop vmGuest,
         int timeoutSeconds,
         string hostUsername,
         System.Security.SecureString hostPassword);

      /// <summary>
      /// Waits until EvteTo Tools is fully loaded and initialized on list of VM.
      /// </summary>
      /// <param name="vmList">VM to wait Tools on</param>
      /// <param name="timeoutSeconds">Timeout in seconds</param>
      /// <returns>List of VirtualMachineInterop objects that have tools running</returns>
      List<VirtualMachineInterop> WaitTools(
         List<VirtualMachineInterop> vmList,
         int timeoutSeconds);

      /// <summary>
      /// Clones an OS customization specification.
      /// </summary>
      /// <param name="spec">Object of the OSCustomizationSpec to clone</param>
      /// <param name="name">Name of the OSCustomizationSpec</param>
      /// <param name="specType">Type of the OSCustomizationSpec</param>
      /// <param name="client">Client reference for determining host or current client connection</param>
      /// <returns>Clone OSCustomizationSpec object</returns>
      OSCustomizationSpecInterop CloneCustomizationSpec(
         OSCustomizationSpecInterop spec,
         string name,
         EvteToTypes.OSCustomization.OSCustomizationSpecType specType,
         VIAutomation client);

      /// <summary>
      /// Retrieves a list of OS customization specifications.
      /// </summary>
      /// <param name="idList">IDs of the objects</param>
      /// <param name="nameList">Implicit names of the objects</param>
      /// <returns>Retrieved OSCustomizationSpec objects of interest</returns>
      List<OSCustomizationSpecInterop> GetCustomizationSpecList(string[] idList, string[] nameList);

      /// <summary>
      /// Get the OSCustomizationNicMapping[] of the given spec.
      /// </summary>
      /// <param name="spec">OSCustomizationSpec</param>
      /// <returns>An array of OSCustomizationNicMapping objects.</returns>
      OSCustomizationNicMapping[] GetOSCustomizationNicMapping(OSCustomizationSpecInterop spec);

      /// <summary>
      /// Sets an OS Customization NIC mapping.
      /// </summary>
      /// <param name="mapping">NIC mapping to set</param>
      /// <param name="networkAdapterMac">Specifies the MAC address of the network interface card</param>
      /// <param name="position">Position order of mapping</param>
      /// <param name="ipConfiguration">Specifies the IP mode of a network interface card</param>
      /// <param name="vcApplicationArgument">Specifies the IP mode of a network interface card</param>
      /// <param name="ipAddress">Specifies an IP Address of a network interface card</param>
      /// <param name="subnetMask">Specifies a subnetmask associated with an IP address</param>
      /// <param name="defaultGateway">Specifies the default gateway</param>
      /// <param name="alternateGateway">Specifies the optional gateway. Deprecated. virtual center ignores this field</param>
      /// <param name="dnsServer">Specifies at maximum three strings containing the IP addresses of DNS servers
      /// in a network interface card</param>
      /// <param name="wins">Deprecated. virtual center ignores this field</param>
      /// <returns>Configured NIC mapping</returns>
      OSCustomizationNicMapping SetOSCustomizationNicMapping(
         OSCustomizationNicMapping mapping,
         string networkAdapterMac,
         int? position,
         OSCustomizationIPMode? ipConfiguration,
         string vcApplicationArgument,
         string ipAddress,
         string subnetMask,
         string defaultGateway,
         string alternateGateway,
         string[] dnsServer,
         string[] wins);

      /// <summary>
      /// Removes an OSCustomizationNicMapping from the corresponding OSCustomizationSpec object.
      /// </summary>
      /// <param name="mapping">Any one of the OSCustomizationNicMapping objects associated with this
      /// OSCustomizationSpec object.</param>
      void RemoveOSCustomizationNicMapping(OSCustomizationNicMapping mapping);

      /// <summary>
      /// Run a script file inside a VM guest.
      /// </summary>
      /// <param name="vm">Virtual machine</param>
      /// <param name="scriptText">Content of a script file</param>
      /// <param name="scriptType">script type to determine the script on the guest side to create the file</param>
      /// <param name="guestUserName">Username for the guest credentials</param>
      /// <param name="guestPassword">Password for the guest credentials</param>
      /// <param name="toolsWaitSeconds">Wait time in seconds wait for the tools on guest to start</param>
      /// <returns>Task performing script execution in guest</returns>
      TaskInterop RunScriptInGuest(VirtualMachineInterop vm,
                                   string scriptText,
                                   string guestUserName,
                                   System.Security.SecureString guestPassword,
                                   int toolsWaitSeconds,
                                   EvteToTypes.ScriptType? scriptType);

      
      /// <summary>
      /// Run a script file inside a VM guest.
      /// </summary>
      /// <param name="vm">Virtual machine</param>
      /// <param name="scriptText">Content of a script file</param>
      /// <param name="hostUserName">Username for the host credentials</param>
      /// <param name="hostPassword">Password for the host credentials</param>
      /// <param name="guestUserName">Username for the guest credentials</param>
      /// <param name="guestPassword">Password for the guest credentials</param>
      /// <param name="toolsWaitSeconds">Wait time in seconds wait for the tools on guest to start</param>
      /// <param name="scriptType">script type to determine the script on the guest side to create the file</param>
      /// <returns>Task performing script execution in guest</returns>
      [Obsolete("hostUserName and hostPassword parameters of RunScriptInGuest method being ignored on VC versions after 4.0. Use the overload " +
         "without these parameters")]
      TaskInterop RunScriptInGuest(VirtualMachineInterop vm,
                                   string scriptText,
                                   string hostUserName,
                                   System.Security.SecureString hostPassword,
                                   string guestUserName,
                                   System.Security.SecureString guestPassword,
                                   int toolsWaitSeconds,
                                   EvteToTypes.ScriptType? scriptType);

      /// <summary>
      /// Check if the script file copyied to local file, source must be a existing file and target
      /// must not exists.
      /// </summary>
      /// <param name="vm">Virtual machine</param>
      /// <param name="guestUserName">Username for the guest credentials</param>
      /// <param name="guestPassword">Password for the guest credentials</param>
      /// <param name="source">Source-Path in local filesystem or VM's filesystem</param>
      /// <param name="destination">Destination-Path in local filesystem or VM's filesystem</param>
      /// <param name="toolsWaitSeconds">Wait time in seconds wait for the tools on guest to start</param>
      /// <param name="force">Flag indicating if the destination should be overwritten if exists</param>
      /// <param name="copyFromGuest">Flag indicating if copy from or to VM</param>
      void CopyGuestFile(VirtualMachineInterop vm,
                         string source,
                         string destination,
                         string guestUserName,
                         System.Security.SecureString guestPassword,
                         int toolsWaitSeconds,
                         bool force,
                         bool copyFromGuest);

      /// <summary>
      /// Check if the script file copyied to local file, source must be a existing file and target
      /// must not exists.
      /// </summary>
      /// <param name="vm">Virtual machine</param>
      /// <param name="source">Source-Path in local filesystem or VM's filesystem</param>
      /// <param name="destination">Destination-Path in local filesystem or VM's filesystem</param>
      /// <param name="hostUserName">Username for the host credentials</param>
      /// <param name="hostPassword">Password for the host credentials</param>
      /// <param name="guestUserName">Username for the guest credentials</param>
      /// <param name="guestPassword">Password for the guest credentials</param>
      /// <param name="toolsWaitSeconds">Wait time in seconds wait for the tools on guest to start</param>
      /// <param name="force">Flag indicating if the destination should be overwritten if exists</param>
      /// <param name="copyFromGuest">Flag indicating if copy from or to VM</param>
      [Obsolete("hostUserName and hostPassword parameters of CopyGuestFile method being ignored on VC versions after 4.0. Use the overload " +
         "without these parameters")]
      void CopyGuestFile(VirtualMachineInterop vm,
                         string source,
                         string destination,
                         string hostUserName,
                         System.Security.SecureString hostPassword,
                         string guestUserName,
                         System.Security.SecureString guestPassword,
                         int toolsWaitSeconds,
                         bool force,
                         bool copyFromGuest);

      /// <summary>
      /// Run File as script inside vm guest.
      /// </summary>
      /// <param name="vm">VirtualMachineInterop</param>
      /// <param name="scriptFile">local filepath of script</param>
      /// <param name="scriptParamList">String of the arguments seperated by space</param>
      /// <param name="guestUserName">Username for the guest credentials</param>
      /// <param name="guestPassword">Password for the guest credentials</param>
      /// <param name="toolsWaitSeconds">Wait time in seconds to wait for the tools on guest to start</param>
      string RunScriptFileInGuest(VirtualMachineInterop vm,
                                  string scriptFile,
                                  string[] scriptParamList,
                                  string guestUserName,
                                  System.Security.SecureString guestPassword,
                                  int toolsWaitSeconds);


      /// <summary>
      /// Run File as script inside vm guest.
      /// </summary>
      /// <param name="vm">VirtualMachineInterop</param>
      /// <param name="scriptFile">local filepath of script</param>
      /// <param name="scriptParamList">String of the arguments seperated by space</param>
      /// <param name="hostUserName">Username for the host credentials</param>
      /// <param name="hostPassword">Password for the host credentials</param>
      /// <param name="guestUserName">Username for the guest credentials</param>
      /// <param name="guestPassword">Password for the guest credentials</param>
      /// <param name="toolsWaitSeconds">Wait time in seconds to wait for the tools on guest to start</param>
      [Obsolete("hostUserName and hostPassword parameters of RunScriptFileInGuest method being ignored on VC versions after 4.0. Use the overload " +
         "without these parameters")]
      string RunScriptFileInGuest(VirtualMachineInterop vm,
                                  string scriptFile,
                                  string[] scriptParamList,
                                  string hostUserName,
                                  System.Security.SecureString hostPassword,
                                  string guestUserName,
                                  System.Security.SecureString guestPassword,
                                  int toolsWaitSeconds);
   }
}
