/*
 * Serves outpost lookups for cmdlets by name pattern, by a list of ids or by a single id. Each
 * call builds the matching action around a fresh GetOutpostContract, sets its filter through an
 * object initializer and runs Execute. The contract supplies the connection and default
 * organization ids, a case-insensitive wildcard name filter, paged or single outpost summary reads
 * through an OutpostClient, and error reporting.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Impl.V1.Action.OutpostActions;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using System.Linq;
using System.Management.Automation;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   /// <summary>
   /// Implementation of service for outpost.
   /// </summary>
   internal class OutpostServiceImpl : OutpostService
   {
      /// <summary>
      /// This is the only state kept; each lookup makes its own contract and API client from it.
      /// </summary>
      private readonly VmcCmdletClientImpl _cmdletClient;

      public OutpostServiceImpl(VmcCmdletClientImpl cmdletClient)
      {
         _cmdletClient = cmdletClient;
      }

      /// <inheritdoc />
      public IEnumerable<VmcOutpostInterop> GetVmcOutpost(IList<string> name)
      {
         return new GetOutpostAction(new GetOutpostContract(_cmdletClient))
         {
            Name = name
         }.Execute();
      }

      /// <inheritdoc />
      public IEnumerable<VmcOutpostInterop> GetVmcOutpostById(IList<string> ids)
      {
         return new GetOutpostByIdsAction(new GetOutpostContract(_cmdletClient))
         {
            Id = ids
         }.Execute();
      }

      /// <inheritdoc />
      public VmcOutpost GetVmcOutpostById(string outpostId)
      {
         // Returns one VmcOutpost rather than a sequence, unlike the list overload.
         return new GetOutpostBySingleIdAction(new GetOutpostContract(_cmdletClient))
         {
            Id = outpostId
         }.Execute();
      }

      private class GetOutpostContract : GetOutpostByIdsAction.Contract,
         GetOutpostBySingleIdAction.Contract,
         IReportNonTerminatingError,
         GetOutpostAction.Contract
      {
         private readonly VmcCmdletClientImpl _cmdletClient;
         private readonly OutpostClient _apiClient;

         /// <summary>
         /// Summaries are requested 20 per page.
         /// </summary>
         private const int PageSize = 20;

         public GetOutpostContract(VmcCmdletClientImpl cmdletClient)
         {
            _cmdletClient = cmdletClient;
            // Each contract gets a new API client, built from the same cmdlet client.
            _apiClient = new OutpostClient(cmdletClient);
         }

         public string ConnectionId => _cmdletClient.ConnectionId;

         /// <summary>
         /// Both summary reads below are scoped to the client's default organization.
         /// </summary>
         public string OrganizationId => _cmdletClient.DefaultOrganization;

         public Func<string, bool> BuildNameFilter(IList<string> nameFilter)
         {
            // A null list gives a filter that accepts every name. Otherwise null entries are
            // dropped and each remaining name becomes a case-insensitive wildcard, so "out*"
            // matches "Outpost-1".
            if (nameFilter != null)
            {
               var namesAsWildcardPatterns = nameFilter
                  .Where(name => name != null).Select(name => new WildcardPattern(name, WildcardOptions.IgnoreCase))
                  .ToList();
               return objName => Sdk.Util10Ps.CommonUtil.MatchAny(namesAsWildcardPatterns, objName);
            }

            return objName => true;
         }

         public IEnumerable<OutpostsSummary> GetOutpostsSummaries()
         {
            var sort = new[] { "creation_time" };
            // UnwindApiPages receives a function from a page number to one page request, sorted
            // ascending by creation_time with PageSize entries per page.
            return ApiUtil.UnwindApiPages(currentPage =>
               _apiClient.GetOutpostsSummariesByOrg(
               OrganizationId,
               pageNumber: currentPage, pageSize: PageSize, sortAsc: sort));
         }

         public OutpostsSummary GetOutpostsSummary(string vmcOutpostId)
         {
            return _apiClient.GetOutpostsSummary(OrganizationId, vmcOutpostId);
         }

         public void ReportNonTerminatingError(VimException exception)
         {
            // Hands the exception to the core error service.
            CoreServiceFactory.CoreService.ErrorService.ProcessError(exception);
         }
      }
   }
}
