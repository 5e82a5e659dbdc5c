/*
 * Reads, adds and removes IP subnet mappings, which attach an SrmIPMapping to a pair of protected
 * and recovery networks. Every method needs API 9.0 and follows the validate, send, convert and
 * ProcessException pattern. Here the request type is passed to the request wrapper's constructor
 * rather than set through an initializer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.Views.Utils;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
   public class SrmIpSubnetMapper : SrmManagedObject
   {
      public SrmIpSubnetMapper(ManagedObjectReference managedObjectReference, SrmClient client)
         : base(managedObjectReference, client)
      {
      }

      [SupportedSinceApiVersion("9.0")]
      public List<SrmIpSubnetMapperIPSubnetMapping> GetIpSubnetMappings()
      {
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetIpSubnetMappings(new WsdlTypes.GetIpSubnetMappingsRequest(new WsdlTypes.GetIpSubnetMappingsRequestType { _this = This })).GetIpSubnetMappingsResponse1.ConvertOutputForDataObjectList<WsdlTypes.SrmIpSubnetMapperIPSubnetMapping, SrmIpSubnetMapperIPSubnetMapping>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "GetIpSubnetMappings"); }
      }


      [SupportedSinceApiVersion("9.0")]
      public void AddIpMapping(ManagedObjectReference protectedNetwork, ManagedObjectReference recoveryNetwork, SrmIPMapping ipMapping)
      {
         // ipMapping and both networks are converted to WSDL form inside the try, so conversion
         // errors also go through ProcessException.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.AddIpMapping(new WsdlTypes.AddIpMappingRequest(new WsdlTypes.AddIpMappingRequestType { _this = This, ipMapping = ipMapping.ToWsdl(), protectedNetwork = protectedNetwork.ToWsdl(), recoveryNetwork = recoveryNetwork.ToWsdl() })); }
         catch (Exception e) { throw Client.ProcessException(e, "AddIpMapping"); }
      }


      [SupportedSinceApiVersion("9.0")]
      public void RemoveIpMappings(ManagedObjectReference[] protectedNetworks)
      {
         // The cast lets the array use the ToWsdl conversion defined for lists of references, so
         // several protected networks are sent in one request.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.RemoveIpMappings(new WsdlTypes.RemoveIpMappingsRequest(new WsdlTypes.RemoveIpMappingsRequestType { _this = This, protectedNetworks = ((IList<ManagedObjectReference>)protectedNetworks).ToWsdl() })); }
         catch (Exception e) { throw Client.ProcessException(e, "RemoveIpMappings"); }
      }
   }
}
