/*
 * Gives the inventory types their server-backed values. Each class keeps the managed-object view
 * it was built from and overrides only the base members it can answer from that view or from the
 * client. The rest stay with the base class. The string passed beside the view goes to the base
 * constructor as dnKey. Parents, datacenters and hosts are looked up through Client.Inventory or
 * Client.MoService on each read rather than stored.
 */
using EvteTo.Vim;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Impl.V1.Inventory
{
   public class ClusterImpl : ClusterInteropBase
   {
      public ClusterImpl(VIAutomationImpl client, ClusterComputeResource view) : base(client, view, "Cluster")
      {
         View = view;
      }

      internal ClusterComputeResource View { get; }

      /// <summary>
      /// Null when ConfigurationEx is not a ClusterConfigInfoEx or carries no vSAN info.
      /// </summary>
      private VsanClusterConfigInfo Vsan => (View.ConfigurationEx as ClusterConfigInfoEx)?.VsanConfigInfo;

      /// <summary>
      /// Never null despite the nullable type: missing vSAN info reads as false.
      /// </summary>
      public override bool? VsanEnabled => Vsan?.Enabled ?? false;

      /// <summary>
      /// Automatic only when AutoClaimStorage is true; false, null or missing vSAN info all give
      /// Manual.
      /// </summary>
      public override Types.V1.Vsan.VsanDiskClaimMode? VsanDiskClaimMode =>
         Vsan?.DefaultConfig?.AutoClaimStorage == true ? Types.V1.Vsan.VsanDiskClaimMode.Automatic : Types.V1.Vsan.VsanDiskClaimMode.Manual;

      public override string ParentId => View.Parent?.ToString();
   }

   public class VMHostImpl : VMHostInteropBase
   {
      public VMHostImpl(VIAutomationImpl client, HostSystem view) : base(client, view, "VMHost")
      {
         View = view;
      }

      internal HostSystem View { get; }

      public override string ApiVersion => Client.Connectivity.ApiVersion;

      /// <summary>
      /// ConnectionState and State both use StateOf, so each of them reports Maintenance for a
      /// connected host in maintenance mode.
      /// </summary>
      public override VMHostState ConnectionState => StateOf(View);

      public override VMHostState State => StateOf(View);

      public override VIContainer Parent => Client.Inventory.Parent<VIContainer>(View);

      /// <summary>
      /// Disconnected and notResponding take precedence over maintenance mode. Any other connection
      /// state gives Maintenance or Connected, decided by InMaintenanceMode.
      /// </summary>
      internal static VMHostState StateOf(HostSystem host)
      {
         switch (host.Runtime.ConnectionState)
         {
            case HostSystemConnectionState.disconnected:
               return VMHostState.Disconnected;
            case HostSystemConnectionState.notResponding:
               return VMHostState.NotResponding;
            default:
               return host.Runtime.InMaintenanceMode ? VMHostState.Maintenance : VMHostState.Connected;
         }
      }
   }

   public class DatastoreImpl : DatastoreInteropBase
   {
      private const decimal GB = 1024 * 1024 * 1024;
      private const decimal MB = 1024 * 1024;

      public DatastoreImpl(VIAutomationImpl client, EvteTo.Vim.Datastore view) : base(client, view, "Datastore")
      {
         View = view;
      }

      internal EvteTo.Vim.Datastore View { get; }

      public override bool Accessible => View.Summary.Accessible;

      public override string Type => View.Summary.Type;

      /// <summary>
      /// Byte counts are divided as decimals, so nothing is rounded: 1,610,612,736 bytes give 1.5
      /// GB and 1536 MB.
      /// </summary>
      public override decimal CapacityGB => View.Summary.Capacity / GB;

      public override decimal CapacityMB => View.Summary.Capacity / MB;

      public override decimal FreeSpaceGB => View.Summary.FreeSpace / GB;

      public override decimal FreeSpaceMB => View.Summary.FreeSpace / MB;

      public override Types.V1.Inventory.Datacenter Datacenter => Client.Inventory.Parent<DatacenterImpl>(View);

      /// <summary>
      /// Built as vmstores:\server@port\datacenter\name. For example, host1, port 443, datacenter
      /// dc1 and datastore ds1 give vmstores:\host1@443\dc1\ds1. A null Datacenter leaves that
      /// segment empty.
      /// </summary>
      public override string DatastoreBrowserPath =>
         $@"vmstores:\{Client.Connectivity.ServerAddress}@{Client.Connectivity.Port}\{Datacenter?.Name}\{Name}";
   }

   public class VirtualMachineImpl : VirtualMachineInteropBase
   {
      public VirtualMachineImpl(VIAutomationImpl client, EvteTo.Vim.VirtualMachine view) : base(client, view, "VirtualMachine")
      {
         View = view;
      }

      internal EvteTo.Vim.VirtualMachine View { get; }

      /// <summary>
      /// Casts through int, so this depends on PowerState and the server's power-state enum having
      /// matching numeric values.
      /// </summary>
      public override PowerState PowerState => (PowerState)(int)View.Runtime.PowerState;

      /// <summary>
      /// Looks the host up by its reference string on every read; null when the VM has no host.
      /// </summary>
      public override VMHost VMHost => View.Runtime.Host == null ? null : (VMHost)Client.MoService.GetMoById(View.Runtime.Host.ToString(), false);
   }

   public class FolderImpl : FolderInteropBase
   {
      public FolderImpl(VIAutomationImpl client, EvteTo.Vim.Folder view) : base(client, view, "Folder")
      {
         View = view;
      }

      internal EvteTo.Vim.Folder View { get; }

      public override string ParentId => View.Parent?.ToString();

      public override FolderType Type => Client.Inventory.TypeOf(View);
   }

   public class DatacenterImpl : DatacenterInteropBase
   {
      public DatacenterImpl(VIAutomationImpl client, EvteTo.Vim.Datacenter view) : base(client, view, "Datacenter")
      {
         View = view;
      }

      internal EvteTo.Vim.Datacenter View { get; }
   }

   public class ResourcePoolImpl : ResourcePoolInteropBase
   {
      public ResourcePoolImpl(VIAutomationImpl client, EvteTo.Vim.ResourcePool view) : base(client, view, "ResourcePool")
      {
         View = view;
      }

      internal EvteTo.Vim.ResourcePool View { get; }
   }

   public class NetworkImpl : NetworkInteropBase
   {
      public NetworkImpl(VIAutomationImpl client, EvteTo.Vim.Network view) : base(client, view, "Network")
      {
         View = view;
      }

      internal EvteTo.Vim.Network View { get; }
   }
}
