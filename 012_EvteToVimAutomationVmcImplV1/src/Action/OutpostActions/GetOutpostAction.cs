/*
 * Lists the outpost summaries from the contract, keeps those whose outpost name passes a predicate
 * the contract builds from Name, and maps each one to an interop object tagged with the connection
 * id. Name is checked at once when Execute is called. The filtering and mapping are deferred LINQ,
 * so they run only when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.OutpostActions
{
    internal class GetOutpostAction
    {
        private readonly Contract _contract;

        public GetOutpostAction(Contract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        public IList<string> Name { get; set; }

        internal IEnumerable<VmcOutpostInterop> Execute()
        {
            // A null Name list is allowed and is handed to BuildNameFilter as null. A list that
            // holds any null or empty entry, such as ["a", ""], is rejected.
            if (Name != null && Name.Any(n => string.IsNullOrEmpty(n)))
            {
                throw new ArgumentException(
                    $"Parameter '{nameof(Name)}' cannot contain a value that is null or an empty string.",
                    nameof(Name));
            }

            var nameFilter = _contract.BuildNameFilter(Name);

            // GetOutpostsSummaries is called right away, but Where and Select run per item only as
            // the caller enumerates.
            return _contract.GetOutpostsSummaries()
                            .Where(apiData => nameFilter(apiData.AwsOutpostName))
                            .Select(apiObject => VmcOutpostImpl.CreateFromApi(apiObject, _contract.ConnectionId));
        }

        public interface Contract : IReportNonTerminatingError
        {
            string ConnectionId { get; }

            IEnumerable<OutpostsSummary> GetOutpostsSummaries();

            Func<string, bool> BuildNameFilter(IList<string> nameFilter);
        }
    }
}
