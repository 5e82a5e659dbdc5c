/*
 * Manages SRM inventory mappings that pair primary and secondary objects: folders, networks,
 * resource pools and test networks. Add methods send a pair of references converted with ToWsdl,
 * and Remove methods send only the single reference that keys the mapping. Get methods return the
 * current mappings as lists of view data objects. Every method validates Client.ApiVersion against
 * its attribute, sends one SOAP request with this object's reference as _this, and passes any
 * exception through Client.ProcessException before throwing it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.Views.Utils;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
   public class SrmInventoryMapping : SrmManagedObject
   {
      /// <summary>
      /// The only constructor takes a reference and a client, so instances of this class start
      /// bound to a server object.
      /// </summary>
      public SrmInventoryMapping(ManagedObjectReference managedObjectReference, SrmClient client)
         : base(managedObjectReference, client)
      {
      }

      [SupportedSinceApiVersion("3.0")]
      public void AddFolderMapping(ManagedObjectReference primaryFolder, ManagedObjectReference secondaryFolder)
      {
         // The server's response is discarded; success is signalled only by the absence of an
         // exception.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.AddFolderMapping(new WsdlTypes.AddFolderMappingRequest { AddFolderMapping = new WsdlTypes.AddFolderMappingRequestType { _this = This, primaryFolder = primaryFolder.ToWsdl(), secondaryFolder = secondaryFolder.ToWsdl() } }); }
         catch (Exception e) { throw Client.ProcessException(e, "AddFolderMapping"); }
      }


      [SupportedSinceApiVersion("3.0")]
      public void AddNetworkMapping(ManagedObjectReference primaryNetwork, ManagedObjectReference secondaryNetwork)
      {
         // Both references are converted before the request is sent, inside the try, so a failing
         // conversion also goes through ProcessException.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.AddNetworkMapping(new WsdlTypes.AddNetworkMappingRequest { AddNetworkMapping = new WsdlTypes.AddNetworkMappingRequestType { _this = This, primaryNetwork = primaryNetwork.ToWsdl(), secondaryNetwork = secondaryNetwork.ToWsdl() } }); }
         catch (Exception e) { throw Client.ProcessException(e, "AddNetworkMapping"); }
      }


      [SupportedSinceApiVersion("3.0")]
      public void AddResourcePoolMapping(ManagedObjectReference primaryPool, ManagedObjectReference secondaryPool)
      {
         // Pool mappings follow the same primary-to-secondary direction as folders and networks.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.AddResourcePoolMapping(new WsdlTypes.AddResourcePoolMappingRequest { AddResourcePoolMapping = new WsdlTypes.AddResourcePoolMappingRequestType { _this = This, primaryPool = primaryPool.ToWsdl(), secondaryPool = secondaryPool.ToWsdl() } }); }
         catch (Exception e) { throw Client.ProcessException(e, "AddResourcePoolMapping"); }
      }


      [SupportedSinceApiVersion("5.0")]
      public void AddTestNetworkMapping(ManagedObjectReference secondaryNetwork, ManagedObjectReference destinationTestNetwork)
      {
         // Unlike the other Add methods, this one starts from the secondary network and pairs it
         // with a test network. Fields are set by name, so their order in the initializer does not
         // matter.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.AddTestNetworkMapping(new WsdlTypes.AddTestNetworkMappingRequest { AddTestNetworkMapping = new WsdlTypes.AddTestNetworkMappingRequestType { _this = This, destinationTestNetwork = destinationTestNetwork.ToWsdl(), secondaryNetwork = secondaryNetwork.ToWsdl() } }); }
         catch (Exception e) { throw Client.ProcessException(e, "AddTestNetworkMapping"); }
      }


      [SupportedSinceApiVersion("5.0")]
      public void RemoveFolderMapping(ManagedObjectReference primaryFolder)
      {
         // Only the primary folder is sent, so a folder mapping is identified by its primary side.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.RemoveFolderMapping(new WsdlTypes.RemoveFolderMappingRequest { RemoveFolderMapping = new WsdlTypes.RemoveFolderMappingRequestType { _this = This, primaryFolder = primaryFolder.ToWsdl() } }); }
         catch (Exception e) { throw Client.ProcessException(e, "RemoveFolderMapping"); }
      }


      [SupportedSinceApiVersion("5.0")]
      public void RemoveNetworkMapping(ManagedObjectReference primaryNetwork)
      {
         // Keyed by the primary network, the first argument of AddNetworkMapping.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.RemoveNetworkMapping(new WsdlTypes.RemoveNetworkMappingRequest { RemoveNetworkMapping = new WsdlTypes.RemoveNetworkMappingRequestType { _this = This, primaryNetwork = primaryNetwork.ToWsdl() } }); }
         catch (Exception e) { throw Client.ProcessException(e, "RemoveNetworkMapping"); }
      }


      [SupportedSinceApiVersion("5.0")]
      public void RemoveResourcePoolMapping(ManagedObjectReference primaryPool)
      {
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.RemoveResourcePoolMapping(new WsdlTypes.RemoveResourcePoolMappingRequest { RemoveResourcePoolMapping = new WsdlTypes.RemoveResourcePoolMappingRequestType { _this = This, primaryPool = primaryPool.ToWsdl() } }); }
         catch (Exception e) { throw Client.ProcessException(e, "RemoveResourcePoolMapping"); }
      }


      [SupportedSinceApiVersion("5.0")]
      public void RemoveTestNetworkMapping(ManagedObjectReference secondaryNetwork)
      {
         // Keyed by the secondary network, the first argument of AddTestNetworkMapping, since test
         // network mappings start from that side.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); Client.SrmService.RemoveTestNetworkMapping(new WsdlTypes.RemoveTestNetworkMappingRequest { RemoveTestNetworkMapping = new WsdlTypes.RemoveTestNetworkMappingRequestType { _this = This, secondaryNetwork = secondaryNetwork.ToWsdl() } }); }
         catch (Exception e) { throw Client.ProcessException(e, "RemoveTestNetworkMapping"); }
      }

      /// <summary>
      /// The four Get methods need API 9.0, later than the Add and Remove methods whose mappings
      /// they list, which accept 3.0 or 5.0.
      /// </summary>
      [SupportedSinceApiVersion("9.0")]
      public List<SrmInventoryMappingFolderMapping> GetFolderMappings()
      {
         // ConvertOutputForDataObjectList maps each WSDL folder mapping in the response array to
         // its view type, using Client.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetFolderMappings(new WsdlTypes.GetFolderMappingsRequest { GetFolderMappings = new WsdlTypes.GetFolderMappingsRequestType { _this = This } }).GetFolderMappingsResponse1.ConvertOutputForDataObjectList<WsdlTypes.SrmInventoryMappingFolderMapping, SrmInventoryMappingFolderMapping>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "GetFolderMappings"); }
      }


      [SupportedSinceApiVersion("9.0")]
      public List<SrmInventoryMappingNetworkMapping> GetNetworkMappings()
      {
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetNetworkMappings(new WsdlTypes.GetNetworkMappingsRequest { GetNetworkMappings = new WsdlTypes.GetNetworkMappingsRequestType { _this = This } }).GetNetworkMappingsResponse1.ConvertOutputForDataObjectList<WsdlTypes.SrmInventoryMappingNetworkMapping, SrmInventoryMappingNetworkMapping>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "GetNetworkMappings"); }
      }


      [SupportedSinceApiVersion("9.0")]
      public List<SrmInventoryMappingTestNetworkMapping> GetTestNetworkMappings()
      {
         // Test network mappings come from their own response array, separate from
         // GetNetworkMappings.
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetTestNetworkMappings(new WsdlTypes.GetTestNetworkMappingsRequest { GetTestNetworkMappings = new WsdlTypes.GetTestNetworkMappingsRequestType { _this = This } }).GetTestNetworkMappingsResponse1.ConvertOutputForDataObjectList<WsdlTypes.SrmInventoryMappingTestNetworkMapping, SrmInventoryMappingTestNetworkMapping>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "GetTestNetworkMappings"); }
      }


      [SupportedSinceApiVersion("9.0")]
      public List<SrmInventoryMappingResourcePoolMapping> GetResourcePoolMappings()
      {
         try { MethodCallValidations.ValidateMethod(MethodInfo.GetCurrentMethod(), Client.ApiVersion); return Client.SrmService.GetResourcePoolMappings(new WsdlTypes.GetResourcePoolMappingsRequest { GetResourcePoolMappings = new WsdlTypes.GetResourcePoolMappingsRequestType { _this = This } }).GetResourcePoolMappingsResponse1.ConvertOutputForDataObjectList<WsdlTypes.SrmInventoryMappingResourcePoolMapping, SrmInventoryMappingResourcePoolMapping>(Client); }
         catch (Exception e) { throw Client.ProcessException(e, "GetResourcePoolMappings"); }
      }
   }
}
