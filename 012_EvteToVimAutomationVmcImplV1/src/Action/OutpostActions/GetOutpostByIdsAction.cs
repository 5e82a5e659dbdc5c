/*
 * Resolves several outpost ids one at a time with the single-id action and yields each outpost it
 * finds. Execute is an iterator, so nothing runs, not even validation, until the result is
 * enumerated. A VimException for one id is reported as non-terminating and that id is skipped;
 * other exception types propagate and end the enumeration.
 */
namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.OutpostActions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EvteTo.VimAutomation.Common.Util10.Util;
    using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
    using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;

    internal partial class GetOutpostByIdsAction
    {
        private readonly Contract _contract;

        public GetOutpostByIdsAction(Contract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        public IList<string> Id { get; set; }

        internal IEnumerable<VmcOutpostInterop> Execute()
        {
            // Null and empty entries are dropped before validation, so ["a", "", "b"] becomes
            // ["a", "b"], while a null Id or a list of only empty strings fails validation.
            var ids = Id?.Where(x => !string.IsNullOrEmpty(x)).ToArray();
            ParameterValidator.ValidateNotNullOrEmpty<string>(ids, nameof(Id));

            foreach (var id in ids)
            {
                VmcOutpostInterop outpost;
                try
                {
                    // A new single-id action is created for each id; it shares this action's
                    // contract, which the interface below guarantees it can accept.
                    var getOutpostAction = new GetOutpostBySingleIdAction(_contract)
                    {
                        Id = id,
                    };

                    outpost = getOutpostAction.Execute();
                }
                catch (VimException vimException)
                {
                    _contract.ReportNonTerminatingError(vimException);
                    continue;
                }

                yield return outpost;
            }
        }

        /// <summary>
        /// Extending the single-id contract is what allows _contract to be passed to
        /// GetOutpostBySingleIdAction.
        /// </summary>
        public interface Contract : GetOutpostBySingleIdAction.Contract, Common.Util10.Action.IReportNonTerminatingError
        {
        }
    }
}
