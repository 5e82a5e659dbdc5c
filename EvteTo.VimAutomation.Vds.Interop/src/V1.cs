/*
 * Declares the contracts between the distributed-switch commands and their implementation. These
 * cover interop views of switches, portgroups, ports and VLAN settings, and the per-connection
 * VDClient with its switch, portgroup and policy services. A caller reaches a service either
 * through an object's GetClient or through VDServiceFactory.VDCoreService.ClientManager, then
 * calls the VDClient's service members. VDServiceFactory loads the implementation assembly by name
 * when the factory type initializes, so the implementation is bound at run time instead of by a
 * compile-time reference.
 */
using System.Collections.Generic;
using System.IO;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Interop.V1.Host.Networking.Nic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Interop.V1.VirtualDevice;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.Vds.Interop.V1.Service;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Interop.V1
{
   /// <summary>Writes a line of progress text to the caller (a cmdlet's WriteInformation).</summary>
   public delegate void WriteInfoCallback(string message);

   /// <summary>
   /// Joins the ViCore object view with VDObjectCoreInterop, whose GetClient returns the Vds
   /// client.
   /// </summary>
   public interface VDObjectInterop : VIObjectInterop, VDObjectCoreInterop
   {
   }

   public interface VDSwitchInterop : VDObjectInterop, VDSwitch, DistributedSwitchInterop
   {
   }

   public interface EvtetoVDSwitchInterop : VDSwitchInterop
   {
   }

   public interface VDPortgroupInterop : VDObjectInterop, VDPortgroup, DistributedPortGroupInterop,
      ViCore.Types.V1.RelatedObject.VmRelatedObject
   {
      /// <summary>
      /// Returns a sequence, not a single switch, so a caller must handle zero or several results.
      /// </summary>
      IEnumerable<VDSwitchInterop> ToVDSwitch();
   }

   public interface EvtetoVDPortgroupInterop : VDPortgroupInterop
   {
      /// <summary>
      /// Typed as the base VlanConfiguration; its VlanType value tells which kind of configuration
      /// the caller holds.
      /// </summary>
      VlanConfiguration VlanConfiguration { get; }
   }

   public interface VDPortInterop : VDObjectInterop, VDPort
   {
   }

   public interface VDSwitchPrivateVlanInterop : VDObjectInterop, VDSwitchPrivateVlan
   {
   }

   public interface SingleVlanConfigurationInterop : SingleVlanConfiguration
   {
   }

   public interface VlanTrunkConfigurationInterop : VlanTrunkConfiguration
   {
   }

   public interface PrivateVlanConfigurationInterop : PrivateVlanConfiguration
   {
   }

   /// <summary>A connection to a VI server as the Vds component sees it.</summary>
   public interface VDClient
   {
      VIAutomation VIClient { get; }
      VDSwitchService VDSwitchService { get; }
      VDPortgroupService VDPortgroupService { get; }
      VDPolicyService VDPolicyService { get; }
      VimClient VdsVimClient { get; }
   }
}

namespace EvteTo.VimAutomation.Vds.Interop.V1.Service
{
   public interface VDObjectCoreInterop : VIObjectCoreInterop
   {
      /// <summary>
      /// The new modifier hides the inherited GetClient. A call through this interface gets a
      /// VDClient, while a call through the base interface still gets the base client.
      /// </summary>
      new VDClient GetClient();
   }

   public interface VDClientManager
   {
      List<VDClient> ClientList { get; }
      VDClient GetClientByConnectionId(string connectionId);
   }

   public interface VDCoreServiceInterop : Sdk.Interop.V1.ComponentManagement.ComponentServiceInterop
   {
      VDClientManager ClientManager { get; }
   }

   public interface VDSwitchService
   {
      /// <summary>
      /// Nullable value parameters let a caller leave a setting unspecified. The result is a task
      /// for the creation, not the switch itself.
      /// </summary>
      TaskInterop NewVds(string contactDetails, string contactName, LinkDiscoveryProtocol? linkDiscoveryProtocol,
         LinkDiscoveryOperation? linkDiscoveryOperation, VIContainerInterop location, int? maxPorts, int? mtu, string name,
         string notes, int? numUplinkPorts, string version);
      IEnumerable<VDSwitchInterop> GetVDSwitch(IEnumerable<string> names, IEnumerable<VIContainerInterop> locations,
         IEnumerable<VMHostInterop> hosts, IEnumerable<VirtualMachineInterop> vms);
      IEnumerable<VDSwitchInterop> GetVDSwitchById(IEnumerable<string> idList);
      /// <summary>
      /// Returns a FileInfo for the exported file rather than its contents.
      /// </summary>
      FileInfo ExportVDSwitch(VDSwitchInterop vdSwitch, string destination, bool force, string description, bool includePortGroups);
      /// <summary>
      /// The callback lets the restore send progress text to the caller's output while it runs. The
      /// restore itself comes back as a task.
      /// </summary>
      TaskInterop RestoreVDSwitch(VDSwitchInterop vdSwitch, string backupPath, bool includePortgroups, WriteInfoCallback writeInfoCallback);
   }

   public interface VDPortgroupService
   {
      /// <summary>
      /// Overload resolution picks this overload when only a string array is passed. The four-array
      /// overload filters by names, network adapters, switches and host virtual NICs instead.
      /// </summary>
      IEnumerable<VDPortgroupInterop> GetVDPortgroup(string[] ids);
      IEnumerable<VDPortgroupInterop> GetVDPortgroup(string[] name, NetworkAdapterInterop[] networkAdapter,
         VDSwitchInterop[] vdSwitch, HostVirtualNicInterop[] hostVirtualNic);
      /// <summary>
      /// Nullable bools let a caller omit the active, connected or uplink filters.
      /// </summary>
      IEnumerable<VDPortInterop> GetVDPort(VDSwitchInterop[] switches, VDPortgroupInterop[] portgroups,
         string[] key, bool? active, bool? connected, bool? uplink);
      TaskInterop NewVDPortgroup(VDSwitchInterop targetSwitch, string name, string notes, int? numPorts,
         DistributedPortGroupPortBinding portBinding);
   }

   /// <summary>
   /// Inherits one GetPolicy per level from the three providers and adds LACP overloads. The
   /// array's element type picks the overload at compile time, so a VDPortInterop[] reaches the
   /// port version.
   /// </summary>
   public interface VDPolicyService : VDSwitchPolicyProvider, VDPortgroupPolicyProvider, VDPortPolicyProvider
   {
      IEnumerable<VDSwitchPolicy> GetVDUplinkLacpPolicy(VDSwitchInterop[] switches);
      IEnumerable<VDPortgroupPolicy> GetVDUplinkLacpPolicy(VDPortgroupInterop[] portgroups);
      IEnumerable<VDPortPolicy> GetVDUplinkLacpPolicy(VDPortInterop[] ports);
   }

   public interface VDSwitchPolicyProvider
   {
      IEnumerable<VDSwitchPolicy> GetPolicy(VDSwitchInterop[] switches);
   }

   public interface VDPortgroupPolicyProvider
   {
      IEnumerable<VDPortgroupPolicy> GetPolicy(VDPortgroupInterop[] portgroups);
   }

   public interface VDPortPolicyProvider
   {
      IEnumerable<VDPortPolicy> GetPolicy(VDPortInterop[] ports);
      IEnumerable<VDPortPolicy> GetUplinkTeamingPolicy(VDPortInterop[] ports);
   }

   /// <summary>
   /// Creates the Vds core service from EvteTo.VimAutomation.Vds.Impl, the way
   /// ViCoreServiceFactory creates the ViCore one.
   /// </summary>
   public static class VDServiceFactory
   {
      /// <summary>
      /// Loads EvteTo.VimAutomation.Vds.Impl by name and creates VDCoreServiceImpl through its
      /// parameterless constructor, once, when the class is first used. If the assembly or type is
      /// missing, or the cast fails, the static initialization fails and every later access throws
      /// TypeInitializationException.
      /// </summary>
      private static readonly VDCoreServiceInterop s_vdCoreService = (VDCoreServiceInterop)System.Activator.CreateInstance(
         System.Reflection.Assembly.Load(new System.Reflection.AssemblyName("EvteTo.VimAutomation.Vds.Impl"))
            .GetType("EvteTo.VimAutomation.Vds.Impl.V1.Service.VDCoreServiceImpl"));

      /// <summary>
      /// Returns the same instance on each call, so every caller shares one core service and its
      /// ClientManager.
      /// </summary>
      public static VDCoreServiceInterop VDCoreService
      {
         get { return s_vdCoreService; }
      }
   }
}
