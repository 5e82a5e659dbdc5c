/*
 * Builds inventory API paths and query strings for outpost summary lookups and sends them as GET
 * requests through the base client. The base client returns the deserialized JSON or throws a
 * VmcRestApiException on a non-success status. The list call adds a query pair only for each
 * optional argument that is supplied. The two single-outpost calls check both identifiers before
 * formatting them into the path.
 */
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using System;
using System.Linq;
using System.Net;
using vmcCore = EvteTo.VimAutomation.Vmc.Interop.V1;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Api
{
    /// <summary>
    /// Vmc Outpost network inventory API
    /// </summary>
    internal class OutpostClient : BaseClient
    {
        internal OutpostClient(vmcCore.CmdletService.VmcCmdletClient cmdletClient) : base(cmdletClient)
        {
        }

        /// <summary>
        /// Get list of outpost summaries by org id
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="excludeOutpostWithActiveSddc"></param>
        /// <param name="pageNumber"></param>
        /// <param name="pageSize"></param>
        /// <param name="sortAsc"></param>
        /// <param name="sortDesc"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public OutpostsSummaryResponse GetOutpostsSummariesByOrg(string orgId, bool? excludeOutpostWithActiveSddc = null, int? pageNumber = null, int? pageSize = null, string[] sortAsc = null, string[] sortDesc = null, Tuple<string, string>[] filter = null)
        {
            // The check runs before any request is sent, so a blank orgId throws ArgumentException
            // instead of producing a path with an empty segment.
            if (string.IsNullOrWhiteSpace(orgId))
            {
                throw new ArgumentException("'orgId' cannot be null or whitespace.", nameof(orgId));
            }

            // orgId is formatted into the path as given, without URL encoding.
            const string operationPath = @"api/inventory/v1/{0}/vmc-outposts/outposts/summaries/outposts-summary";
            var path = string.Format(operationPath, orgId);

            var queryParams = new System.Collections.Generic.List<Tuple<string, string>>();
            if (excludeOutpostWithActiveSddc != null)
            {
                // bool.ToString yields "True" or "False", so it is lowercased to send "true" or
                // "false".
                queryParams.Add(Tuple.Create("exclude_outpost_with_active_sddc", excludeOutpostWithActiveSddc.ToString().ToLowerInvariant()));
            }
            if (pageNumber != null)
            {
                queryParams.Add(Tuple.Create("page", pageNumber.Value.ToString()));
            }
            if (pageSize != null)
            {
                queryParams.Add(Tuple.Create("size", pageSize.Value.ToString()));
            }
            if (sortAsc != null)
            {
                // Get joins pairs without encoding them, so each field is encoded here. Each field
                // becomes its own repeated "sort" pair. For example, sortAsc {"name"} plus
                // sortDesc {"id"} yields sort=name,asc&sort=id,desc, with ascending entries first.
                queryParams.AddRange(sortAsc.Select(x => Tuple.Create("sort", WebUtility.UrlEncode(x) + ",asc")));
            }
            if (sortDesc != null)
            {
                queryParams.AddRange(sortDesc.Select(x => Tuple.Create("sort", WebUtility.UrlEncode(x) + ",desc")));
            }
            if (filter != null)
            {
                // Both the field and the value are encoded, with ",contains:" placed between them.
                // For example, ("name", "a b") becomes filter=name,contains:a+b, because
                // WebUtility.UrlEncode turns a space into "+".
                queryParams.AddRange(filter.Select(x => Tuple.Create("filter", WebUtility.UrlEncode(x.Item1) + ",contains:" + WebUtility.UrlEncode(x.Item2))));
            }

            // When no optional argument is given, queryParams is empty, so Get sends the path with
            // no query string.
            return Get<OutpostsSummaryResponse>(path, queryParams);
        }

        /// <summary>
        /// Get outposts summary by id
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="vmcOutpostId"></param>
        /// <returns></returns>
        public OutpostsSummary GetOutpostsSummary(string orgId, string vmcOutpostId)
        {
            if (string.IsNullOrWhiteSpace(orgId))
            {
                throw new ArgumentException("'orgId' cannot be null or whitespace.", nameof(orgId));
            }
            if (string.IsNullOrWhiteSpace(vmcOutpostId))
            {
                throw new ArgumentException("'vmcOutpostId' cannot be null or whitespace.", nameof(vmcOutpostId));
            }
            const string operationPath = @"api/inventory/v1/{0}/vmc-outposts/outposts/{1}/summaries/outposts-summary";
            var path = string.Format(operationPath, orgId, vmcOutpostId);
            return Get<OutpostsSummary>(path);
        }

        /// <summary>
        /// Get outposts core summary by id
        /// </summary>
        /// <param name="orgId"></param>
        /// <param name="vmcOutpostId"></param>
        /// <returns></returns>
        public OutpostsCoreSummary GetOutpostsCoreSummary(string orgId, string vmcOutpostId)
        {
            if (string.IsNullOrWhiteSpace(orgId))
            {
                throw new ArgumentException("'orgId' cannot be null or whitespace.", nameof(orgId));
            }
            if (string.IsNullOrWhiteSpace(vmcOutpostId))
            {
                throw new ArgumentException("'vmcOutpostId' cannot be null or whitespace.", nameof(vmcOutpostId));
            }
            var path = $"/api/inventory/v1/{orgId}/vmc-outposts/outposts/{vmcOutpostId}/summaries/core-summary";
            return Get<OutpostsCoreSummary>(path);
        }
    }
}
