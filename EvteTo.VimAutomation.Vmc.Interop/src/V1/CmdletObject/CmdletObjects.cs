/*
 * Interop counterparts for the public cmdlet object types. Each pairs a type from
 * Vmc.Types.V1.CmdletObject with either VmcObjectInterop or VmcNamedObjectInterop, which adds
 * VmcNamedObject and VIObjectInterop. One object thus satisfies both the public contract and the
 * interop base that the service interfaces return.
 */
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject
{
   public interface VmcObjectInterop : VmcObject, VIObjectCoreInterop
   {
   }

   public interface VmcNamedObjectInterop : VmcObjectInterop, VmcNamedObject, VIObjectInterop
   {
   }

   public interface VmcUserInterop : VmcUser, VmcNamedObjectInterop
   {
   }

   public interface VmcRegionInterop : VmcRegion, VmcObjectInterop
   {
   }

   public interface VmcOrganizationInterop : VmcOrganization, VmcNamedObjectInterop
   {
   }

   public interface VmcSddcInterop : VmcSddc, VmcNamedObjectInterop
   {
   }

   public interface VmcSddcClusterInterop : VmcSddcCluster, VmcNamedObjectInterop
   {
   }

   public interface VmcSddcGroupInterop : VmcSddcGroup, VmcNamedObjectInterop
   {
   }

   public interface VmcSddcGroupTransitGatewayInterop : VmcSddcGroupTransitGateway, VmcObjectInterop
   {
   }

   public interface VmcOutpostInterop : VmcOutpost, VmcNamedObjectInterop
   {
   }

   public interface AwsAccountInterop : AwsAccount, VmcNamedObjectInterop
   {
   }

   public interface AwsVpcInterop : AwsVpc, VmcObjectInterop
   {
   }

   public interface AwsVpcSubnetInterop : AwsVpcSubnet, VmcObjectInterop
   {
   }

   public interface IVmcEdrsPolicyInterop : IVmcEdrsPolicy, VmcObjectInterop
   {
   }

   public interface IVmcSddcSiteRecoveryInterop : IVmcSddcSiteRecovery, VmcObjectInterop
   {
   }

   public interface IVmcSddcSrmInstanceInterop : IVmcSddcSrmInstance, VmcObjectInterop
   {
   }

   /// <summary>
   /// Its name differs from the type it extends, IVmcSddcVRInstance, so search for that name when
   /// tracing it.
   /// </summary>
   public interface IVmcSddcVRNodeInterop : IVmcSddcVRInstance, VmcObjectInterop
   {
   }
}
