/*
 * Looks up VMC organizations for cmdlets, either by id or by listing every organization the
 * connection can see and passing the requested names to GetByNameAction. Two private contracts
 * adapt the Orgs API to the shared GetByIdAction and GetByNameAction. Both contracts mark an
 * organization as default when its id equals the client's default organization. When no names are
 * given and listing isn't asked for, the default organization is fetched by id instead.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletService;
using evteto.vmc;
using evteto.vmc.model;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using VmcView = evteto.vmc.model;


namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletService
{
   public class OrganizationServiceImpl : OrganizationService
   {
      private readonly Orgs _organizationApi;
      private readonly VmcCmdletClientImpl _cmdletClient;

      public OrganizationServiceImpl(VmcCmdletClientImpl cmdletClient)
      {
         _cmdletClient = cmdletClient;
         _organizationApi = cmdletClient.ViewCisClient.ConnectionService.GetService<Orgs>();
      }

      public IEnumerable<VmcOrganizationInterop> GetVmcOrganizationById(IList<string> ids)
      {
         // The action drives the lookup, while the contract supplies the single-id Get, the output
         // wrapping and the error conversion.
         var orgGetAction = new GetByIdAction<VmcOrganizationInterop, VmcView.Organization>(new VmcOrganizationIGetByIdContract(_organizationApi, _cmdletClient));
         return orgGetAction.GetById(ids);
      }
      public IEnumerable<VmcOrganizationInterop> GetVmcOrganizationByName(IList<string> nameList, bool listAvailable)
      {
         IEnumerable<VmcOrganizationInterop> orgGetAction;
         // Example: with nameList null or empty and listAvailable false, listing is skipped and
         // only the default organization is returned; with a single name, or with listAvailable
         // true, every organization is listed and nameList, possibly null, is handed to GetByName.
         if (listAvailable || (nameList != null && nameList.Count > 0))
         {
            orgGetAction = new GetByNameAction<VmcOrganizationInterop, VmcView.Organization>(new VmcOrganizationGetByName(_organizationApi, _cmdletClient)).GetByName(nameList);
         }
         else
         {
            // Reuses the id path with a one-element list holding the default organization id.
            orgGetAction = GetVmcOrganizationById(new List<string> { _cmdletClient.DefaultOrganization });
         }
         return orgGetAction;
      }

      private class VmcOrganizationIGetByIdContract : GetByIdAction<VmcOrganizationInterop, VmcView.Organization>.IGetByIdContract, ICreateInstance<VmcOrganizationInterop, VmcView.Organization>, IReportNonTerminatingError
      {
         private readonly Orgs _organizationApi;
         private readonly VmcCmdletClientImpl _cmdletClient;

         public VmcOrganizationIGetByIdContract(Orgs organizationApi, VmcCmdletClientImpl cmdletClient)
         {
            _organizationApi = organizationApi;
            _cmdletClient = cmdletClient;
         }

         public VmcOrganizationInterop CreateInstance(Organization view)
         {
            // This is plain string equality, so the ids must match exactly, case included, for the
            // default flag to be set.
            var isDefault = view.GetId() == _cmdletClient.DefaultOrganization;
            return new CmdletOutput.VmcOrganizationImpl(view, isDefault, _cmdletClient.ConnectionId);
         }

         public Organization Get(string Id)
         {
            // Fetches one organization by id from the Orgs API.
            return _organizationApi.Get(Id);
         }

         public void ReportNonTerminatingError(VimException ex)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }

         public VimException ToCisException(Exception exception)
         {
            // Converts any exception to a VimException through the ErrorHandling extension, so the
            // action can report it.
            return exception.ToCisException();
         }
      }

      private class VmcOrganizationGetByName : GetByNameAction<VmcOrganizationInterop, VmcView.Organization>.IListContract, ICreateInstance<VmcOrganizationInterop, VmcView.Organization>, IReportNonTerminatingError
      {
         private readonly Orgs _organizationApi;
         private readonly VmcCmdletClientImpl _cmdletClient;

         public VmcOrganizationGetByName(Orgs organizationApi, VmcCmdletClientImpl cmdletClient)
         {
            _organizationApi = organizationApi;
            _cmdletClient = cmdletClient;
         }

         public VmcOrganizationInterop CreateInstance(Organization view)
         {
            var isDefault = view.GetId() == _cmdletClient.DefaultOrganization;
            // Uses the same default check as the id contract, so both lookup paths flag the
            // default organization alike.
            return new CmdletOutput.VmcOrganizationImpl(view, isDefault, _cmdletClient.ConnectionId);
         }
         /// <summary>
         /// Returns the full organization list and takes no names, so any narrowing by name is done
         /// outside this contract.
         /// </summary>
         public IEnumerable<evteto.vmc.model.Organization> Get()
         {
            return _organizationApi.List();
         }

         public void ReportNonTerminatingError(VimException ex)
         {
            CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
         }

         public VimException ToCisException(Exception exception)
         {
            return exception.ToCisException();
         }
      }
   }
}
