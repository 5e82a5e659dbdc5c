/*
 * Reads VMC SDDCs through an injected contract and turns each into a VmcSddcInterop that also
 * carries site recovery state. Lookup by ID reports each failed ID as a non-terminating error and
 * keeps going. Lookup by name fetches every SDDC in the organization, filters them by
 * case-insensitive wildcards and throws on any failure. The group lookup resolves group members to
 * SDDC IDs and reuses the ID path, or falls back to the name path without deleted SDDCs. Each SDDC
 * found needs a second call for site recovery, and one specific binding exception from that call
 * is read as meaning no site recovery, which still yields an instance flagged false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using Newtonsoft.Json;
using EvteTo.VimAutomation.Common.Util10;
using EvteTo.VimAutomation.Common.Util10.Action;
using EvteTo.VimAutomation.Common.Util10.Util;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Vmc.Impl.V1.Api.Inventory;
using EvteTo.VimAutomation.Vmc.Impl.V1.ErrorHandling;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException;
using VM = evteto.vmc.model;
using VMD = evteto.vmc.draas.model;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.Action.SddcActions
{
   public class GetVmcSddcAction
   {
      /// <summary>
      /// Supplies every server call, the instance factories and error reporting; it is set once in
      /// the constructor and is never null.
      /// </summary>
      private readonly IGetVmcSddcActionContract _contract;

      public GetVmcSddcAction(IGetVmcSddcActionContract contract)
      {
         _contract = contract ?? throw new ArgumentNullException(nameof(contract));
      }

      /// <summary>
      /// When unknown SDDC is requested VMC server will return not found exception and error will reported to Powershell pipeline, stack or event subscribers.
      /// </summary>
      /// <param name="organization">organization which the SDDC will be added</param>
      /// <param name="idList">SDDCs IDs to read from server</param>
      public IEnumerable<VmcSddcInterop> GetVmcSddcById(string organization, IList<string> idList)
      {
         ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));
         ParameterValidator.ValidateNotNullOrEmpty(idList, nameof(idList));

         // Results keep the order of idList, and IDs that fail are left out instead of ending the
         // loop.
         var vmcSddcRes = new List<VmcSddcInterop>();
         foreach (string id in idList)
         {
            VM.Sddc viewRes = null;
            try
            {
               viewRes = _contract.Get(organization, id);
            }
            catch (Exception e)
            {
               // A failed read is reported without throwing, so viewRes stays null and the site
               // recovery step below is skipped, and this ID adds nothing to the result.
               _contract.ReportNonTerminatingError((VimException)e.ToCisException("Vmc_GetVmcSddcAction_GetVmcSddc_ById"));
            }

            try
            {
               if (viewRes != null)
               {
                  // A null result means no site recovery data, so the instance is created with
                  // site recovery marked false.
                  var res = _contract.GetSiteRecovery(organization, id);

                  if (res != null)
                  {
                     vmcSddcRes.Add(_contract.CreateVmcSddcInstance(viewRes, res));
                  }
                  else
                  {
                     vmcSddcRes.Add(_contract.CreateVmcSddcInstance(viewRes, false));
                  }
               }
            }
            catch (AggregateException ex)
            {
               // Each inner exception that matches the no-content binding error still produces an
               // instance with site recovery set to false; any other inner exception is reported
               // as non-terminating.
               foreach (var innerEx in ex.InnerExceptions)
               {
                  if (CheckForSiteRecoveryNoContentException(innerEx))
                  {
                     vmcSddcRes.Add(_contract.CreateVmcSddcInstance(viewRes, false));
                  }
                  else
                  {
                     _contract.ReportNonTerminatingError((VimException)ex.ToCisException("Vmc_GetVmcSddcAction_GetVmcSddc_ById"));
                  }
               }
            }
            catch (Exception e)
            {
               _contract.ReportNonTerminatingError((VimException)e.ToCisException("Vmc_GetVmcSddcAction_GetVmcSddc_ById"));
            }
         }

         return vmcSddcRes;
      }


      /// <summary>
      /// Retrieve all SDDCs, filter them by received name
      /// </summary>
      /// <param name="organization">organization which the SDDC will be added</param>
      /// <param name="names">SDDCs names to filter</param>
      /// <param name="isIncludingDeletedSddcs">Should we fetch deleted sddcs as well</param>
      public IEnumerable<VmcSddcInterop> GetVmcSddcByName(string organization, IList<string> names, bool isIncludingDeletedSddcs)
      {
         ParameterValidator.ValidateNotNullOrEmpty(organization, nameof(organization));

         var vmcSddcRes = new List<VmcSddcInterop>();
         // The patterns are built once and null names are skipped. When names is null this list is
         // null too, but it is then never used, because the filter below needs a non-empty names
         // list.
         List<WildcardPattern> namesAsWildcardPatterns = names?.Where(name => name != null).
             Select(name => new WildcardPattern(name, WildcardOptions.IgnoreCase)).ToList();
         List<VM.Sddc> viewRes;
         try
         {
            viewRes = _contract.Get(organization, isIncludingDeletedSddcs);
         }
         catch (Exception e)
         {
            // Unlike the ID path, a failed list read ends the call with an exception.
            throw e.ToCisException("Vmc_GetVmcSddcAction_GetVmcSddc_ByName");
         }

         if (viewRes != null && viewRes.Any())
         {
            if (names != null && names.Any())
            {
               // For example, the name prod* matches SDDCs named Prod-East or production, because
               // matching ignores case; with no names, every SDDC is kept.
               viewRes = viewRes?.Where(sddc => CommonUtil.MatchAny(namesAsWildcardPatterns, sddc.GetName())).ToList();
            }

            foreach (var view in viewRes)
            {
               try
               {
                  // Site recovery is looked up with the SDDC's own org ID, not with the
                  // organization argument.
                  var res = _contract.GetSiteRecovery(view.GetOrgId(), view.GetId());

                  if (res != null)
                  {
                     vmcSddcRes.Add(_contract.CreateVmcSddcInstance(view, res));
                  }
                  else
                  {
                     vmcSddcRes.Add(_contract.CreateVmcSddcInstance(view, false));
                  }
               }
               catch (AggregateException ex)
               {
                  foreach (var innerEx in ex.InnerExceptions)
                  {
                     if (CheckForSiteRecoveryNoContentException(innerEx))
                     {
                        vmcSddcRes.Add(_contract.CreateVmcSddcInstance(view, false));
                     }
                     else
                     {
                        // Any other failure here throws, and the SDDCs already collected are
                        // discarded.
                        throw ex.ToCisException("Vmc_GetVmcSddcAction_GetVmcSddc_ByName");
                     }
                  }
               }
               catch (Exception e)
               {
                  throw e.ToCisException("Vmc_GetVmcSddcAction_GetVmcSddc_ByName");
               }
            }
         }

         return vmcSddcRes;
      }

      /// <summary>
      /// Retrieve all SDDCs
      /// </summary>
      /// <param name="organization">organization which the SDDC will be added</param>
      /// <param name="names">SDDCs names to filter - not applicable in case the groupId is specified</param>
      /// <param name="groupId">Id of the group to filter SDDCs by</param>
      /// <returns>The list of SDDCs filtered by the specified names (in case groupId is specified the names are taken from the SDDCs. Otherwide the method returns all SDDCs in the group.</returns>
      public IEnumerable<VmcSddcInterop> GetVmcSddcByNameAndSddcGroup(string organizationId, IList<string> names, string groupId)
      {
         ParameterValidator.ValidateNotNullOrEmpty(organizationId, nameof(organizationId));

         var vmcSddcRes = new List<VmcSddcInterop>();
         try
         {
            if (groupId != null)
            {
               // Each group member's DeploymentId is used as an SDDC ID, and a null member list is
               // treated like an empty group.
               var sddcIds = _contract.GetSddcGroupMembers(organizationId, groupId)?
                                 .Select(x => x.DeploymentId).ToList();
               if (sddcIds != null && sddcIds.Any())
               {
                  // Failures for single IDs are reported as non-terminating errors inside
                  // GetVmcSddcById and are not thrown here.
                  var sddcs = GetVmcSddcById(organizationId, sddcIds);

                  if (sddcs != null && sddcs.Any())
                  {
                     vmcSddcRes.AddRange(sddcs);
                  }
               }
               else
               {
                  // The group is empty
                  return vmcSddcRes;
               }
            }
            else
            {
               // Without a group, deleted SDDCs are excluded, and GetVmcSddcByName has already
               // filtered by names.
               vmcSddcRes = GetVmcSddcByName(organizationId, names, false).ToList();
            }

            List<WildcardPattern> namesAsWildcardPatterns = names?.Where(name => name != null).
                Select(name => new WildcardPattern(name, WildcardOptions.IgnoreCase)).ToList();
            // The names filter also applies to group results, so in the group case only members
            // whose names match remain.
            if (names != null && names.Any())
            {
               vmcSddcRes = vmcSddcRes?.Where(sddc => CommonUtil.MatchAny(namesAsWildcardPatterns, sddc.Name)).ToList();
            }
         }
         catch (Exception e)
         {
            throw e.ToCisException("Vmc_GetVmcSddcAction_GetVmcSddc_ByNameAndSddcGroup");
         }

         return vmcSddcRes;
      }


      private static bool CheckForSiteRecoveryNoContentException(Exception exception)
      {
         // The no-content case is recognised only by the exception's full type name and its exact
         // message text, so any change in that wording makes callers treat it as a real error.
         return (exception.GetType().FullName == "evteto.vapi.provider.exception.BindingsException" &&
                                      exception.Message == "Expected value of class evteto.vapi.data.StructValue, found evteto.vapi.data.VoidValue.");
      }

      /// <summary>
      /// Server access sits behind this interface so that any implementation can drive the action;
      /// error reporting comes from IReportNonTerminatingError.
      /// </summary>
      public interface IGetVmcSddcActionContract : IReportNonTerminatingError
      {
         VM.Sddc Get(string organization, string id);

         List<VM.Sddc> Get(string organization, bool includeDeleted);

         VMD.SiteRecovery GetSiteRecovery(string organization, string id);

         List<SddcGroupMemberResponse> GetSddcGroupMembers(string organizationId, string groupId);

         [System.Obsolete("Use the other two options with site recovery included")]
         VmcSddcInterop CreateVmcSddcInstance(VM.Sddc view);
         VmcSddcInterop CreateVmcSddcInstance(VM.Sddc view, VMD.SiteRecovery srmView);
         VmcSddcInterop CreateVmcSddcInstance(VM.Sddc view, bool isSiteRecoveryEnabled);
      }
   }
}
