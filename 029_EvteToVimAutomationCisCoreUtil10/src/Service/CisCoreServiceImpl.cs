/*
 * Lists CIS services as PowerShell objects. It first checks the connection, then gets every
 * service type id from the metadata manager and, if filters are given, keeps only matching ids. It
 * sorts the ids and resolves each one through the binding type manager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;

using EvteTo.VimAutomation.Cis.Core.Interop.V1.Service;
using EvteTo.VimAutomation.Sdk.Util10Ps;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   public class CisCoreServiceImpl : CisCoreService
   {
      private readonly CisClientBaseImpl _client;

      public CisCoreServiceImpl(CisClientBaseImpl client)
      {
         _client = client;
      }

      /// <summary>
      /// Gets the specified CIS service
      /// </summary>
      /// <param name="serviceIdFilter">an array of filters (or service ids)</param>
      /// <return>Wrapper PSObjects of the serviceInfoList
      /// </return>
      public IEnumerable<PSObject> GetCisService(string[] serviceIdFilter)
      {
         // This check runs as soon as GetCisService is called, because only the helper below is an
         // iterator; the per-id lookups run later, when the result is enumerated.
         _client.Components.ConnectionBase.AssertConnected();
         var serviceTypeIds = _client.Components.MetadataManager.GetServiceTypeIds();

         if (!EvteTo.VimAutomation.Sdk.Util10.CommonUtil.IsEmpty(serviceIdFilter))
         {
            var matchersList = CommonUtil.CreateMatcher(serviceIdFilter);

            // An id is kept if it matches any one of the filters; a null or empty filter array
            // skips this step and keeps every id.
            serviceTypeIds = serviceTypeIds
               .Where(id => CommonUtil.MatchAny(matchersList, id));
         }

         return GetCisCerviceById(serviceTypeIds?.OrderBy(serviceId => serviceId));
      }

      private IEnumerable<PSObject> GetCisCerviceById(IEnumerable<string> serviceId)
      {
         foreach (var service in serviceId)
         {
            yield return _client.Components.BindingTypeManager.GetCisService(service);
         }
      }
   }
}
