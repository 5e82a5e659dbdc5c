/*
 * Merges three API responses into one SDDC group output object. The inventory record supplies id,
 * name, description, state, creator and updater. The network config supplies connectivity state,
 * its own id and the transit gateways. The link config supplies the linking flag. When network or
 * link config is missing, the config id and gateways stay null and linking reads false.
 */
using System.Linq;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.MultiSddc;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class VmcSddcGroupImpl : VmcNamedObjectImpl, VmcSddcGroupInterop
   {
      /// <summary>
      /// The group's inventory record, its network connectivity configuration and its vCenter
      /// linking; the last two may be missing.
      /// </summary>
      public VmcSddcGroupImpl(string connectionId, SddcGroupInventoryResponse inventory, SddcGroupNetworkConfigResponse networkConfig,
         SddcGroupMultiSddcLinkConfigResponse linkConfig) : base(inventory.Id, inventory.Name, "SddcGroup", connectionId)
      {
         // A missing creator or timestamp gives DateTime.MinValue instead of throwing; the same
         // holds for the updater below.
         CreatedTime = inventory.Creator?.Timestamp?.DateTime ?? default;
         // A user object is always created, even with no creator; its id and name are then null.
         CreatedByUser = new VmcUserImpl(inventory.Creator?.UserId, inventory.Creator?.UserName, "User", connectionId);
         LastModifiedTime = inventory.Updater?.Timestamp?.DateTime ?? default;
         LastModifiedByUser = new VmcUserImpl(inventory.Updater?.UserId, inventory.Updater?.UserName, "User", connectionId);
         IsVCenterLinkingEnabled = linkConfig?.IsLinked ?? false;
         Description = inventory.Description;
         // Only the state's Name string is passed; how a null or unknown name converts is left to
         // ConvertUtil.StringToEnum.
         State = ConvertUtil.StringToEnum<VmcSddcGroupState>(inventory.State?.Name);
         ConnectivityState = ConvertUtil.StringToEnum<VmcSddcGroupConnectivityState>(networkConfig?.State?.Name);
         NetworkConnectivityConfigId = networkConfig?.Id;
         // One gateway per L3 connector, cast to the interface type to fill the property's array.
         // A null anywhere along the chain leaves TransitGateway null, not empty.
         TransitGateway = networkConfig?.Traits?.AwsNetworkConnectivityTrait?.L3Connectors?
            .Select(c => (VmcSddcGroupTransitGateway)new VmcSddcGroupTransitGatewayImpl(c.Id, c.Region, connectionId)).ToArray();
      }

      public System.DateTime CreatedTime { get; }
      public VmcUser CreatedByUser { get; }
      public System.DateTime LastModifiedTime { get; }
      public VmcUser LastModifiedByUser { get; }
      public bool IsVCenterLinkingEnabled { get; }
      public string Description { get; }
      public VmcSddcGroupState State { get; }
      public VmcSddcGroupConnectivityState ConnectivityState { get; }
      public string NetworkConnectivityConfigId { get; }
      public VmcSddcGroupTransitGateway[] TransitGateway { get; }
   }
}
