/*
 * Exposes the server's protection operations through a proxy bound to one managed object reference
 * and client. These cover listing replicated, unassigned and protected datastores and VMs, listing
 * protection groups and inventory mappings, and creating and removing protection groups. Every
 * method builds a WSDL request with _this set to This, sends it via Client.SrmService and converts
 * the reply. SRM objects become typed wrappers, while datastore and VM references become Vim
 * Datastore and VirtualMachine objects through a supplied factory. Methods marked with
 * SupportedSinceApiVersion first pass themselves and Client.ApiVersion to MethodCallValidations;
 * the first three methods have neither the attribute nor the check. Each failure is routed through
 * Client.ProcessException with an operation label.
 */
namespace EvteTo.VimAutomation.Srm.Views
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using EvteTo.Vim;
   using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

   /// <summary>
   /// A proxy to the managed object vim.srm.Protection
   /// </summary>
   public class SrmProtection : SrmManagedObject
   {
       /// <summary>
       /// This is the only constructor, so each instance receives its reference and client at
       /// creation.
       /// </summary>
       public SrmProtection(ManagedObjectReference managedObjectReference, SrmClient client)
           : base(managedObjectReference, client)
       {
       }

       ///<summary>
       ///See also: vim.srm.Protection.listReplicatedDatastores
       ///</summary>
       public System.Collections.Generic.List<EvteTo.Vim.Datastore> ListReplicatedDatastores()
       {
           try
           {
	            // No version check precedes this call, so the request is sent whatever
	            // Client.ApiVersion is.
	            var response = Client.SrmService.ListReplicatedDatastores(new WsdlTypes.ListReplicatedDatastoresRequest
               {
                   ListReplicatedDatastores = new WsdlTypes.ListReplicatedDatastoresRequestType
                   {
                       _this = This,
                   }
               }).ListReplicatedDatastoresResponse1;
               // The list reply is used directly, with no returnval step. The factory receives the
               // reference and the client and passes them to Datastore in reverse order, client
               // first, as that constructor takes them.
               return Utils.InvokeServer.ConvertOutputForVimManagedObjectList(response, Client, (moRef, client) => new Datastore(client, moRef));

           }
           catch (System.Exception e)
           {
               // Any exception from the call or from the conversion lands here and is replaced by
               // what ProcessException returns for this label.
               throw Client.ProcessException(e, "ListReplicatedDatastores");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.listProtectionGroups
       ///</summary>
       public System.Collections.Generic.List<SrmProtectionGroup> ListProtectionGroups()
       {
           try
           {
	            // Like the previous method, this sends without version validation.
	            var response = Client.SrmService.ListProtectionGroups(new WsdlTypes.ListProtectionGroupsRequest
               {
                   ListProtectionGroups = new WsdlTypes.ListProtectionGroupsRequestType
                   {
                       _this = This,
                   }
               }).ListProtectionGroupsResponse1;
               // Protection groups are SRM objects, so the generic SRM list conversion is used
               // with no factory, unlike the Vim datastore lists.
               return Utils.InvokeServer.ConvertOutputForManagedObjectList<SrmProtectionGroup>(response, Client);

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "ListProtectionGroups");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.listInventoryMappings
       ///</summary>
       public SrmProtectionInventoryMappingInfo ListInventoryMappings()
       {
           try
           {
	            // The mapping reply is a single data object read from returnval rather than a
	            // list.
	            var response = Client.SrmService.ListInventoryMappings(new WsdlTypes.ListInventoryMappingsRequest
               {
                   ListInventoryMappings = new WsdlTypes.ListInventoryMappingsRequestType
                   {
                       _this = This,
                   }
               }).ListInventoryMappingsResponse.returnval;
               // Converts the WSDL mapping data object into the view type of the same name, with
               // the client passed along.
               return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmProtectionInventoryMappingInfo, SrmProtectionInventoryMappingInfo>(response, Client);

           }
           catch (System.Exception e)
           {
               // The label matches the public method name.
               throw Client.ProcessException(e, "ListInventoryMappings");
           }
       }
       ///<summary>
       ///See also: vim.srm.Protection.createAbrProtectionGroup
       ///</summary>
       [SupportedSinceApiVersion("3.0")]
       public SrmCreateProtectionGroupTask CreateAbrProtectionGroup(EvteTo.Vim.ManagedObjectReference location, System.String name, System.String description, EvteTo.Vim.ManagedObjectReference[] datastores)
       {
           try
           {
	            // The check runs before the request is built; the attribute above names 3.0 as the
	            // first supported API version. If the check throws, nothing is sent.
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // The location and the datastore references are converted to WSDL form, while name
	            // and description are sent as plain strings.
	            var response = Client.SrmService.CreateAbrProtectionGroup(new WsdlTypes.CreateAbrProtectionGroupRequest
               {
                   CreateAbrProtectionGroup = new WsdlTypes.CreateAbrProtectionGroupRequestType
                   {
                       _this = This,
                       location = Utils.Convert.ToWsdl(location),
                       name = name,
                       description = description,
                       datastores = Utils.Convert.ToWsdl(datastores),
                   }
               }).CreateAbrProtectionGroupResponse.returnval;
               // The reply is a task reference wrapped as SrmCreateProtectionGroupTask; the method
               // returns that task, not the new group.
               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmCreateProtectionGroupTask>(response, Client);

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "CreateAbrProtectionGroup");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.createHbrProtectionGroup
       ///</summary>
       [System.Obsolete]
       [SupportedSinceApiVersion("3.0")]
       public SrmCreateProtectionGroupTask CreateHbrProtectionGroup(EvteTo.Vim.ManagedObjectReference location, System.String name, System.String description, EvteTo.Vim.ManagedObjectReference[] vms)
       {
           try
           {
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // The request has the same shape as the ABR variant, except that the last argument
	            // is a VM reference array sent as vms.
	            var response = Client.SrmService.CreateHbrProtectionGroup(new WsdlTypes.CreateHbrProtectionGroupRequest
               {
                   CreateHbrProtectionGroup = new WsdlTypes.CreateHbrProtectionGroupRequestType
                   {
                       _this = This,
                       location = Utils.Convert.ToWsdl(location),
                       name = name,
                       description = description,
                       vms = Utils.Convert.ToWsdl(vms),
                   }
               }).CreateHbrProtectionGroupResponse.returnval;
               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmCreateProtectionGroupTask>(response, Client);

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "CreateHbrProtectionGroup");
           }
       }
       ///<summary>
       ///See also: vim.srm.Protection.createHbrProtectionGroup2
       ///</summary>
       [SupportedSinceApiVersion("11.0")]
       public SrmCreateProtectionGroupTask CreateHbrProtectionGroup2(EvteTo.Vim.ManagedObjectReference location, System.String name, System.String description, EvteTo.Vim.ManagedObjectReference[] vms)
       {
           try
           {
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // Takes the same parameters as the obsolete CreateHbrProtectionGroup but calls the
	            // CreateHbrProtectionGroup2 operation. Its attribute names 11.0, where the
	            // obsolete method names 3.0.
	            var response = Client.SrmService.CreateHbrProtectionGroup2(new WsdlTypes.CreateHbrProtectionGroup2Request
               {
                   CreateHbrProtectionGroup2 = new WsdlTypes.CreateHbrProtectionGroup2RequestType
                   {
                       _this = This,
                       location = Utils.Convert.ToWsdl(location),
                       name = name,
                       description = description,
                       vms = Utils.Convert.ToWsdl(vms),
                   }
               }).CreateHbrProtectionGroup2Response.returnval;
               // Wraps the reply in the same task type as the other create methods.
               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmCreateProtectionGroupTask>(response, Client);

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "CreateHbrProtectionGroup2");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.getProtectionGroupRootFolder
       ///</summary>
       [SupportedSinceApiVersion("3.0")]
       public SrmProtectionGroupFolder GetProtectionGroupRootFolder()
       {
           try
           {
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // The root folder comes back as a single reference in returnval and is wrapped as
	            // SrmProtectionGroupFolder.
	            var response = Client.SrmService.GetProtectionGroupRootFolder(new WsdlTypes.GetProtectionGroupRootFolderRequest
               {
                   GetProtectionGroupRootFolder = new WsdlTypes.GetProtectionGroupRootFolderRequestType
                   {
                       _this = This,
                   }
               }).GetProtectionGroupRootFolderResponse.returnval;
               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmProtectionGroupFolder>(response, Client);

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "GetProtectionGroupRootFolder");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.listUnassignedReplicatedDatastores
       ///</summary>
       [SupportedSinceApiVersion("3.0")]
       public System.Collections.Generic.List<EvteTo.Vim.Datastore> ListUnassignedReplicatedDatastores()
       {
           try
           {
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // Sends no arguments beyond _this. The list reply is converted with the same
	            // Datastore factory as ListReplicatedDatastores, but this time after a version
	            // check.
	            var response = Client.SrmService.ListUnassignedReplicatedDatastores(new WsdlTypes.ListUnassignedReplicatedDatastoresRequest
               {
                   ListUnassignedReplicatedDatastores = new WsdlTypes.ListUnassignedReplicatedDatastoresRequestType
                   {
                       _this = This,
                   }
               }).ListUnassignedReplicatedDatastoresResponse1;
               return Utils.InvokeServer.ConvertOutputForVimManagedObjectList(response, Client, (moRef, client) => new Datastore(client, moRef));

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "ListUnassignedReplicatedDatastores");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.listUnassignedReplicatedVms
       ///</summary>
       [SupportedSinceApiVersion("3.0")]
       public System.Collections.Generic.List<EvteTo.Vim.VirtualMachine> ListUnassignedReplicatedVms(System.String replicationType)
       {
           try
           {
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // replicationType is the only argument besides _this and is sent as the raw
	            // string; this method does not check its value.
	            var response = Client.SrmService.ListUnassignedReplicatedVms(new WsdlTypes.ListUnassignedReplicatedVmsRequest
               {
                   ListUnassignedReplicatedVms = new WsdlTypes.ListUnassignedReplicatedVmsRequestType
                   {
                       _this = This,
                       replicationType = replicationType,
                   }
               }).ListUnassignedReplicatedVmsResponse1;
               // Each reference becomes a VirtualMachine, again with the client as the first
               // constructor argument.
               return Utils.InvokeServer.ConvertOutputForVimManagedObjectList(response, Client, (moRef, client) => new VirtualMachine(client, moRef));

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "ListUnassignedReplicatedVms");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.listProtectedDatastores
       ///</summary>
       [SupportedSinceApiVersion("3.0")]
       public System.Collections.Generic.List<EvteTo.Vim.Datastore> ListProtectedDatastores()
       {
           try
           {
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // The service operation carries a Protection prefix that the public method name
	            // lacks; the catch label uses the unprefixed name.
	            var response = Client.SrmService.ProtectionListProtectedDatastores(new WsdlTypes.ProtectionListProtectedDatastoresRequest
               {
                   ProtectionListProtectedDatastores = new WsdlTypes.ProtectionListProtectedDatastoresRequestType
                   {
                       _this = This,
                   }
               }).ProtectionListProtectedDatastoresResponse1;
               return Utils.InvokeServer.ConvertOutputForVimManagedObjectList(response, Client, (moRef, client) => new Datastore(client, moRef));

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "ListProtectedDatastores");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.listProtectedVms
       ///</summary>
       [SupportedSinceApiVersion("3.0")]
       public System.Collections.Generic.List<EvteTo.Vim.VirtualMachine> ListProtectedVms()
       {
           try
           {
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // Uses the same prefixing as ListProtectedDatastores; the reply list is converted
	            // to VirtualMachine objects.
	            var response = Client.SrmService.ProtectionListProtectedVms(new WsdlTypes.ProtectionListProtectedVmsRequest
               {
                   ProtectionListProtectedVms = new WsdlTypes.ProtectionListProtectedVmsRequestType
                   {
                       _this = This,
                   }
               }).ProtectionListProtectedVmsResponse1;
               return Utils.InvokeServer.ConvertOutputForVimManagedObjectList(response, Client, (moRef, client) => new VirtualMachine(client, moRef));

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "ListProtectedVms");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.removeProtectionGroup
       ///</summary>
       [SupportedSinceApiVersion("5.0")]
       public RemoveProtectionGroupTask RemoveProtectionGroup(EvteTo.Vim.ManagedObjectReference group)
       {
           try
           {
	            // The attribute above names 5.0, a later version than the 3.0 of the create and
	            // list methods.
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // Takes a single group reference, converted the same way as the location arguments
	            // of the create methods.
	            var response = Client.SrmService.RemoveProtectionGroup(new WsdlTypes.RemoveProtectionGroupRequest
               {
                   RemoveProtectionGroup = new WsdlTypes.RemoveProtectionGroupRequestType
                   {
                       _this = This,
                       group = Utils.Convert.ToWsdl(group),
                   }
               }).RemoveProtectionGroupResponse.returnval;
               // Returns RemoveProtectionGroupTask, a task wrapper separate from the
               // SrmCreateProtectionGroupTask used by the create methods.
               return Utils.InvokeServer.ConvertOutputForManagedObject<RemoveProtectionGroupTask>(response, Client);

           }
           catch (System.Exception e)
           {
               throw Client.ProcessException(e, "RemoveProtectionGroup");
           }
       }
   
       ///<summary>
       ///See also: vim.srm.Protection.createVvolProtectionGroup
       ///</summary>
       [SupportedSinceApiVersion("10.0")]
       public SrmCreateProtectionGroupTask CreateVvolProtectionGroup(EvteTo.Vim.ManagedObjectReference location, System.String name, System.String description, ReplicationGroupId[] replicationGroups)
       {
           try
           {
	            // Validation for 10.0 runs before the LINQ projection below, so a version failure
	            // is raised before any array handling.
	            MethodCallValidations.ValidateMethod(System.Reflection.MethodInfo.GetCurrentMethod(), Client.ApiVersion);
	            // Replication groups are converted with each ReplicationGroupId's own ToWsdl
	            // through Select rather than Utils.Convert. A null array makes Select throw
	            // ArgumentNullException before any request is sent, and that exception reaches the
	            // catch below.
	            var response = Client.SrmService.CreateVvolProtectionGroup(new WsdlTypes.CreateVvolProtectionGroupRequest
               {
                   CreateVvolProtectionGroup = new WsdlTypes.CreateVvolProtectionGroupRequestType
                   {
                       _this = This,
                       location = Utils.Convert.ToWsdl(location),
                       name = name,
                       description = description,
                       replicationGroups = replicationGroups.Select(s => s.ToWsdl()).ToArray(),
                   }
               }).CreateVvolProtectionGroupResponse.returnval;
               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmCreateProtectionGroupTask>(response, Client);

           }
           catch (System.Exception e)
           {
               // Exceptions from validation, from the projection and from the call itself all end
               // here under one label.
               throw Client.ProcessException(e, "CreateVvolProtectionGroup");
           }
       }
   }
}
