/*
 * Declares a component service that lists VM persistent IDs for given projects and VPCs, resolves
 * project and VPC names from their IDs, and reads or sets the external Ip4 value of a port
 * addressed by project, VPC, subnet and port IDs.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Interop.V1.ComponentManagement;
using EvteTo.VimAutomation.ViCore.Interop.V1.Vpc;
using EvteTo.VimAutomation.ViCore.Types.V1.Vpc;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
   public interface VpcService : ComponentServiceInterop
   {
      IEnumerable<string> ListVMPersistentIds(
         IEnumerable<ProjectInterop> projects,
         IEnumerable<VpcInterop> vpcs);

      string GetProjectName(string projectId);
      string GetVpcName(string projectId, string vpcId);

      string GetExternalIp4VpcSubnetPort(
         string projectId,
         string vpcId,
         string subnetId,
         string portId);

      /// <summary>
      /// Differs from the next method only in its last argument, a bool instead of an explicit
      /// address string.
      /// </summary>
      void SetExternalIp4VpcSubnetPort(
         string projectId,
         string vpcId,
         string subnetId,
         string portId,
         bool unassignExternalIp);

      void SetDefinedExternalIp4VpcSubnetPort(
         string projectId,
         string vpcId,
         string subnetId,
         string portId,
         string externalIp);

      string GetVnicBackingSubnetId(Subnet subnet);
   }
}
