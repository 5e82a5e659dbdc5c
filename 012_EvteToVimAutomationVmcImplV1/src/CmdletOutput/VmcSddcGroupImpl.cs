using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.Enums;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   /// <summary>
   /// Every property here is get-only and nothing sets it, so each one keeps its default value.
   /// </summary>
   internal class VmcSddcGroupImpl : VmcNamedObjectImpl, VmcSddcGroupInterop
   {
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
