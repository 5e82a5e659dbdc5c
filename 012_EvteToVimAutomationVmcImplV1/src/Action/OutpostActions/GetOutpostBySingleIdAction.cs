/*
 * Fetches one outpost summary by id and maps it to an interop object tagged with the connection
 * id. API failures become VimExceptions. A not-found response gets its own error id, the
 * ObjectNotFound category, terminating severity and a message formatted with the id and the
 * organization id. Any other VMC REST API error goes through the general ToVimException
 * conversion. Exceptions of other types pass through unchanged. GetOutpostByIdsAction catches the
 * resulting VimExceptions and reports them as non-terminating.
 */
using System;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Errors;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput;
using EvteTo.VimAutomation.Vmc.Impl.Resources;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.OutpostActions
{
    internal class GetOutpostBySingleIdAction
    {
        private readonly Contract _contract;

        public GetOutpostBySingleIdAction(Contract contract)
        {
            _contract = contract ?? throw new ArgumentNullException(nameof(contract));
        }

        public string Id { get; set; }

        internal VmcOutpostInterop Execute()
        {
            // The Id property must be set before Execute; a null or empty Id is rejected before
            // any remote call.
            ParameterValidator.ValidateNotNullOrEmpty(Id, nameof(Id));

            return GetObjectById(Id);
        }

        private VmcOutpostInterop GetObjectById(string id)
        {
            OutpostsSummary outpost;
            try
            {
                outpost = _contract.GetOutpostsSummary(id);
            }
            catch (NotFoundApiException notFound)
            {
                throw new VimException("Vmc_GetOutpostByIdsAction_GetObjectById_NotFound",
                                       ErrorCategory.ObjectNotFound,
                                       string.Format(Strings.Vmc_GetOutpostByIdsAction_GetObjectById_NotFound,
                                                     id,
                                                     _contract.OrganizationId),
                                       VimExceptionSeverity.Terminating,
                                       targetObject: null,
                                       innerException: notFound,
                                       recommendedAction: null,
                                       connectionId: _contract.ConnectionId);
            }
            catch (VmcRestApiException e)
            {
                throw e.ToVimException("Vmc_GetOutpostByIdsAction_GetObjectById_Error",
                                       _contract.ConnectionId);
            }

            return VmcOutpostImpl.CreateFromApi(outpost, _contract.ConnectionId);
        }

        /// <summary>
        /// Only read members are needed: the connection id and organization id for tagging and
        /// messages, plus the single-summary lookup.
        /// </summary>
        public interface Contract
        {
            string ConnectionId { get; }

            string OrganizationId { get;  }

            OutpostsSummary GetOutpostsSummary(string vmcOutpostId);
        }
    }
}
