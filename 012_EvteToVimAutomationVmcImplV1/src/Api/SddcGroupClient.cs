/*
 * Reads SDDC group inventory, network connectivity and multi-SDDC link configuration through GET
 * calls on the base client. Each call formats the organization and group IDs into the path without
 * validating them. The public group-list method pages through the private overload at a fixed size
 * of 100. The TotalPages value from the first response decides how many more pages to request, and
 * the content of every page is concatenated into one list.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.MultiSddc;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Network;
using cmdlet = EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using vmcCore = EvteTo.VimAutomation.Vmc.Interop.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api
{
   /// <summary>
   /// Vmc group SDDC inventory API
   /// </summary>
   internal class SddcGroupClient : BaseClient
   {
      internal SddcGroupClient(cmdlet.VmcCmdletClient cmdletClient) : base(cmdletClient)
      {
      }

      /// <summary>
      /// Gets group members by group id
      /// </summary>
      /// <param name="organizationId"></param>
      /// <param name="groupId"></param>
      /// <returns></returns>
      internal List<SddcGroupMemberResponse> GetSddcGroupMembers(string organizationId, string groupId)
      {
         const string operationPath = "/api/inventory/{0}/core/deployment-groups/{1}/members";
         var path = string.Format(operationPath, organizationId, groupId);

         var groupMembers = Get<List<SddcGroupMemberResponse>>(path);
         return groupMembers;
      }

      /// <summary>
      /// Gets all SDDC groups
      /// </summary>
      /// <param name="organizationId"></param>
      /// <param name="includeDeleted"></param>
      /// <returns></returns>
      internal List<SddcGroupInventoryResponse> GetSddcGroupsInventory(string organizationId, bool includeDeleted = false)
      {
         var list = new List<SddcGroupInventoryResponse>();

         // Page 0 must be fetched first because its TotalPages drives the loop. If it reports
         // TotalPages 3, the loop fetches pages 1 and 2, for three requests in all. If it reports
         // 1 or less, no further request is made.
         var res = GetSddcGroupsInventory(organizationId, includeDeleted, 0, 100);

         // Content is read without a null check, so each page response is expected to carry a
         // list, possibly empty.
         if (res.Content.Count > 0)
         {
            list.AddRange(res.Content);
         }

         for (int i = 1; i < res.TotalPages; i++)
         {
            res = GetSddcGroupsInventory(organizationId, includeDeleted, i, 100);
            if (res.Content.Count > 0)
            {
               list.AddRange(res.Content);
            }
         }

         return list;
      }

      /// <summary>
      /// Gets the SDDC groups by specified page and size
      /// </summary>
      /// <param name="organizationId"></param>
      /// <param name="includeDeleted"></param>
      /// <param name="page"></param>
      /// <param name="size"></param>
      /// <returns></returns>
      private SddcGroupListInventoryResponse GetSddcGroupsInventory(string organizationId, bool includeDeleted = false, int page = 0, int size = 100)
      {
         const string operationPath = "api/inventory/{0}/core/deployment-groups";

         var path = string.Format(operationPath, organizationId);

         var query = new[]
         {
            Tuple.Create("include_deleted_resources", includeDeleted.ToString()),
            Tuple.Create("page", page.ToString()),
            Tuple.Create("size", size.ToString())
         };

         var res = Get<SddcGroupListInventoryResponse>(path, query);
         return res;
      }

      /// <summary>
      /// Gets SDDC group by ID
      /// </summary>
      /// <param name="organizationId"></param>
      /// <param name="groupId"></param>
      /// <returns></returns>
      internal SddcGroupInventoryResponse GetSddcGroupInventory(string organizationId, string groupId)
      {
         const string operationPath = "api/inventory/{0}/core/deployment-groups/{1}";
         var path = string.Format(operationPath, organizationId, groupId);
         var res = Get<SddcGroupInventoryResponse>(path);
         return res;
      }

      /// <summary>
      /// Gets network configuration for SDDC group.
      /// </summary>
      /// <param name="organizationId"></param>
      /// <param name="groupId"></param>
      internal SddcGroupNetworkConfigResponse GetNetworkConnectivityConfig(string organizationId, string groupId)
      {
         const string operationPath = "api/network/{0}/core/network-connectivity-configs";

         var path = string.Format(operationPath, organizationId);

         // The "trait" key is repeated, so the query carries both trait values side by side.
         // groupId is sent without URL encoding.
         var query = new[]
         {
            Tuple.Create("group_id", groupId),
            Tuple.Create("trait", "AwsNetworkConnectivityTrait"),
            Tuple.Create("trait", "AwsRealizedSddcConnectivityTrait"),
         };

         var res = Get<List<SddcGroupNetworkConfigResponse>>(path, query);
         // SingleOrDefault returns null when no config matches the group and throws
         // InvalidOperationException if more than one is returned.
         return res.SingleOrDefault();
      }

      /// <summary>
      /// Gets multiSddc configuration for SDDC group.
      /// </summary>
      internal SddcGroupMultiSddcLinkConfigResponse GetMultiSddcLinkConfig(string organizationId, string groupId)
      {
         const string operationPath = "api/vcenter/multisddc/{0}/core/linkconfigs/{1}";

         var path = string.Format(operationPath, organizationId, groupId);

         // Unlike the network config, the link config is addressed by the group ID in the path and
         // not by a query filter.
         var res = Get<SddcGroupMultiSddcLinkConfigResponse>(path);
         return res;
      }
   }
}
