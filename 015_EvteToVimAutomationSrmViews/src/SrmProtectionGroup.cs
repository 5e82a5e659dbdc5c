/*
 * Wraps one protection group on the SRM server as a client-side view and turns each of its server
 * operations into a single SOAP round trip. Every method builds a WsdlTypes request wrapper and
 * sets its _this to the reference held by the SrmManagedObject base. It then calls
 * Client.SrmService and converts the returned wire object into a view type through InvokeServer or
 * Utils.Convert. Any exception on that path is handed to Client.ProcessException, and the
 * exception it yields is thrown, so every failure leaves through the same exit. Several operations
 * return a task view (SrmProtectionTask or SrmExtApiTask) built from a returned reference instead
 * of a final result.
 */
using System.Linq;
using System.Reflection;
using EvteTo.VimAutomation.Srm.Views.Utils;
using EvteTo.Vim;
using WsdlTypes = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views {
   /// <summary>
   /// Holds no fields of its own. Each method reads This and Client from the base class and sends a
   /// new request, so nothing is cached between calls.
   /// </summary>
   public class SrmProtectionGroup : SrmManagedObject {

      /// <summary>
      /// Creates the view with neither a reference nor a client. Every service method below reads
      /// This and Client, and this constructor supplies neither.
      /// </summary>
      public SrmProtectionGroup() {
      }

      /// <summary>
      /// Binds the view to a server-side reference and the SRM client used for every call. Both are
      /// passed unchanged to the base constructor.
      /// </summary>
      public SrmProtectionGroup(ManagedObjectReference moRef, SrmClient client
      ) : base(moRef, client) {
      }
      /// <summary>
      /// Fetches the group's info object. A null returnval yields null, not an empty view;
      /// otherwise the wire object is wrapped in a new SrmProtectionGroupInfo together with Client.
      /// </summary>
      public SrmProtectionGroupInfo GetInfo() {
         try {
            WsdlTypes.GetInfoRequest requestWrapper = new WsdlTypes.GetInfoRequest();
            requestWrapper.GetInfo = new WsdlTypes.GetInfoRequestType();
            // _this names the object the call acts on. Every method in this class sets it from
            // This before sending.
            requestWrapper.GetInfo._this = this.This;
            var response = Client.SrmService.GetInfo(requestWrapper);
        
            WsdlTypes.SrmProtectionGroupInfo result = response.GetInfoResponse.returnval;
            return result == null ? null : new SrmProtectionGroupInfo(result, Client);
         } catch(System.Exception e) {
            // ProcessException yields the exception object that this throw raises. It receives the
            // original exception, whether that came from building the request, from the service
            // call or from converting the reply.
            throw Client.ProcessException(e, "SrmProtectionGroupInfo");
         }
      }

      /// <summary>
      /// Follows the same null rule as GetInfo: no returnval means a null result, otherwise a new
      /// SrmProtectionGroupPeer is built with Client.
      /// </summary>
      public SrmProtectionGroupPeer GetPeer() {
         try {
            WsdlTypes.GetPeerRequest requestWrapper = new WsdlTypes.GetPeerRequest();
            requestWrapper.GetPeer = new WsdlTypes.GetPeerRequestType();
            requestWrapper.GetPeer._this = this.This;
            var response = Client.SrmService.GetPeer(requestWrapper);
        
            WsdlTypes.SrmProtectionGroupPeer result = response.GetPeerResponse.returnval;
            return result == null ? null : new SrmProtectionGroupPeer(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetPeer");
         }
      }

      /// <summary>
      /// Returns the group's protected VMs as data-object views. The wire array is turned into
      /// SrmProtectionGroupProtectedVm views by InvokeServer, with Client passed along.
      /// </summary>
      public System.Collections.Generic.List<SrmProtectionGroupProtectedVm> ListProtectedVms() {
         try {
            WsdlTypes.ListProtectedVmsRequest requestWrapper = new WsdlTypes.ListProtectedVmsRequest();
            requestWrapper.ListProtectedVms = new WsdlTypes.ListProtectedVmsRequestType();
            requestWrapper.ListProtectedVms._this = this.This;
            WsdlTypes.ListProtectedVmsResponse response = Client.SrmService.ListProtectedVms(requestWrapper);
        
            // List responses expose the array directly as a ...Response1 member instead of a
            // nested returnval. For that reason this method and the other list methods read a
            // different member than GetInfo does.
            WsdlTypes.SrmProtectionGroupProtectedVm[] result1 = response.ListProtectedVmsResponse1;
            return InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmProtectionGroupProtectedVm, SrmProtectionGroupProtectedVm>(result1, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ListProtectedVms");
         }
      }

      /// <summary>
      /// Returns vSphere objects, not SRM views, for the datastores the group protects.
      /// </summary>
      public System.Collections.Generic.List<EvteTo.Vim.Datastore> ListProtectedDatastores() {
         try {
            WsdlTypes.ListProtectedDatastoresRequest requestWrapper = new WsdlTypes.ListProtectedDatastoresRequest();
            requestWrapper.ListProtectedDatastores = new WsdlTypes.ListProtectedDatastoresRequestType();
            requestWrapper.ListProtectedDatastores._this = this.This;
            WsdlTypes.ListProtectedDatastoresResponse response = Client.SrmService.ListProtectedDatastores(requestWrapper);
        
            WsdlTypes.ManagedObjectReference[] result1 = response.ListProtectedDatastoresResponse1;
            // The helper receives the SrmClient and a factory. The factory takes a reference and a
            // VimClient and builds an EvteTo.Vim.Datastore, so the list holds vSphere datastore
            // views.
            return InvokeServer.ConvertOutputForVimManagedObjectList<EvteTo.Vim.Datastore>(result1, Client, delegate(ManagedObjectReference moRef, VimClient client) {
               return new EvteTo.Vim.Datastore(client, moRef);
            });
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ListProtectedDatastores");
         }
      }

      /// <summary>
      /// Same shape as ListProtectedDatastores, but the factory builds EvteTo.Vim.VirtualMachine
      /// views from the returned references.
      /// </summary>
      public System.Collections.Generic.List<EvteTo.Vim.VirtualMachine> ListAssociatedVms() {
         try {
            WsdlTypes.ListAssociatedVmsRequest requestWrapper = new WsdlTypes.ListAssociatedVmsRequest();
            requestWrapper.ListAssociatedVms = new WsdlTypes.ListAssociatedVmsRequestType();
            requestWrapper.ListAssociatedVms._this = this.This;
            WsdlTypes.ListAssociatedVmsResponse response = Client.SrmService.ListAssociatedVms(requestWrapper);
        
            WsdlTypes.ManagedObjectReference[] result1 = response.ListAssociatedVmsResponse1;
            return InvokeServer.ConvertOutputForVimManagedObjectList<EvteTo.Vim.VirtualMachine>(result1, Client, delegate(ManagedObjectReference moRef, VimClient client) {
               return new EvteTo.Vim.VirtualMachine(client, moRef);
            });
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ListAssociatedVms");
         }
      }

      public SrmProtectionGroupProtectionState GetProtectionState() {
         try {
            WsdlTypes.GetProtectionStateRequest requestWrapper = new WsdlTypes.GetProtectionStateRequest();
            requestWrapper.GetProtectionState = new WsdlTypes.GetProtectionStateRequestType();
            requestWrapper.GetProtectionState._this = this.This;
            var response = Client.SrmService.GetProtectionState(requestWrapper);
        
            WsdlTypes.SrmProtectionGroupProtectionState result = response.GetProtectionStateResponse.returnval;
            // The result is an enum, so there is no null check. Convert.Enum maps the wire enum
            // onto the view enum with the same name.
            return Utils.Convert.Enum<WsdlTypes.SrmProtectionGroupProtectionState, SrmProtectionGroupProtectionState>(result);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetProtectionState");
         }
      }

      /// <summary>
      /// The service operation carries a ProtectionGroup prefix (ProtectionGroupListRecoveryPlans).
      /// Its references become SrmRecoveryPlan views through ConvertOutputForManagedObjectList,
      /// which needs no factory, unlike the vSphere list methods above.
      /// </summary>
      public System.Collections.Generic.List<SrmRecoveryPlan> ListRecoveryPlans() {
         try {
            WsdlTypes.ProtectionGroupListRecoveryPlansRequest requestWrapper = new WsdlTypes.ProtectionGroupListRecoveryPlansRequest();
            requestWrapper.ProtectionGroupListRecoveryPlans = new WsdlTypes.ProtectionGroupListRecoveryPlansRequestType();
            requestWrapper.ProtectionGroupListRecoveryPlans._this = this.This;
            WsdlTypes.ProtectionGroupListRecoveryPlansResponse response = Client.SrmService.ProtectionGroupListRecoveryPlans(requestWrapper);
        
            WsdlTypes.ManagedObjectReference[] result1 = response.ProtectionGroupListRecoveryPlansResponse1;
            return InvokeServer.ConvertOutputForManagedObjectList<SrmRecoveryPlan>(result1, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ProtectionGroupListRecoveryPlans");
         }
      }

      /// <summary>
      /// Asks the server for per-VM protection info on the given VMs. The references are converted
      /// from the vSphere type to the wire type by Utils.Convert.ToWsdl before sending.
      /// </summary>
      public System.Collections.Generic.List<SrmProtectionGroupVmProtectionInfo> QueryVmProtection(EvteTo.Vim.ManagedObjectReference[] vms) {
         try {
            WsdlTypes.ProtectionGroupQueryVmProtectionRequest requestWrapper = new WsdlTypes.ProtectionGroupQueryVmProtectionRequest();
            requestWrapper.ProtectionGroupQueryVmProtection = new WsdlTypes.ProtectionGroupQueryVmProtectionRequestType();
            requestWrapper.ProtectionGroupQueryVmProtection._this = this.This;
            requestWrapper.ProtectionGroupQueryVmProtection.vms = Utils.Convert.ToWsdl(vms);
            WsdlTypes.ProtectionGroupQueryVmProtectionResponse response = Client.SrmService.ProtectionGroupQueryVmProtection(requestWrapper);

            WsdlTypes.SrmProtectionGroupVmProtectionInfo[] result1 = response.ProtectionGroupQueryVmProtectionResponse1;
            return InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmProtectionGroupVmProtectionInfo, SrmProtectionGroupVmProtectionInfo>(result1, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ProtectionGroupQueryVmProtection");
         }
      }

      /// <summary>
      /// Starts protection of the given VMs and returns an SrmProtectionTask built from the task
      /// reference the server sends back.
      /// </summary>
      public SrmProtectionTask ProtectVms(SrmProtectionGroupVmProtectionSpec[] vms) {
         try {
            WsdlTypes.ProtectVmsRequest requestWrapper = new WsdlTypes.ProtectVmsRequest();
            requestWrapper.ProtectVms = new WsdlTypes.ProtectVmsRequestType();
            requestWrapper.ProtectVms._this = this.This;
            // A null array is sent as null rather than as an empty array, leaving the server to
            // decide how to treat it.
            if (vms == null) {
               requestWrapper.ProtectVms.vms = null;
            } else {
               // Each view spec is rebuilt as a wire spec carrying only its Vm reference. For
               // example, two specs for vm-1 and vm-2 become a two-element array whose vm fields
               // hold the converted references, in the same order. A null element makes vms[i].Vm
               // throw NullReferenceException, which then goes to ProcessException.
               requestWrapper.ProtectVms.vms = new WsdlTypes.SrmProtectionGroupVmProtectionSpec[vms.Length];
               for (int i = 0; i < vms.Length; i++) {
                  requestWrapper.ProtectVms.vms[i] = new WsdlTypes.SrmProtectionGroupVmProtectionSpec();
                  requestWrapper.ProtectVms.vms[i].vm = Utils.Convert.ToWsdl(vms[i].Vm);
               };
            };
            var response = Client.SrmService.ProtectVms(requestWrapper);

            WsdlTypes.ManagedObjectReference result = response.ProtectVmsResponse.returnval;
            return InvokeServer.ConvertOutputForManagedObject<SrmProtectionTask>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ProtectVms");
         }
      }

      /// <summary>
      /// Takes plain VM references rather than specs. ToWsdl converts the whole array in one call,
      /// and the returned task reference becomes an SrmProtectionTask, as with ProtectVms.
      /// </summary>
      public SrmProtectionTask UnprotectVms(EvteTo.Vim.ManagedObjectReference[] vms) {
         try {
            WsdlTypes.UnprotectVmsRequest requestWrapper = new WsdlTypes.UnprotectVmsRequest();
            requestWrapper.UnprotectVms = new WsdlTypes.UnprotectVmsRequestType();
            requestWrapper.UnprotectVms._this = this.This;
            requestWrapper.UnprotectVms.vms = Utils.Convert.ToWsdl(vms);
            var response = Client.SrmService.UnprotectVms(requestWrapper);

            WsdlTypes.ManagedObjectReference result = response.UnprotectVmsResponse.returnval;
            return InvokeServer.ConvertOutputForManagedObject<SrmProtectionTask>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "UnprotectVms");
         }
      }

      /// <summary>
      /// Returns nothing. Finishing without an exception is the only sign that the server accepted
      /// the association.
      /// </summary>
      public void AssociateVms(EvteTo.Vim.ManagedObjectReference[] vms) {
         try {
            WsdlTypes.AssociateVmsRequest requestWrapper = new WsdlTypes.AssociateVmsRequest();
            requestWrapper.AssociateVms = new WsdlTypes.AssociateVmsRequestType();
            requestWrapper.AssociateVms._this = this.This;
            requestWrapper.AssociateVms.vms = Utils.Convert.ToWsdl(vms);
            var response = Client.SrmService.AssociateVms(requestWrapper);

         } catch(System.Exception e) {
            throw Client.ProcessException(e, "AssociateVms");
         }
      }

      /// <summary>
      /// Mirrors AssociateVms: the same reference conversion, the same request shape and the same
      /// void result.
      /// </summary>
      public void UnassociateVms(EvteTo.Vim.ManagedObjectReference[] vms) {
         try {
            WsdlTypes.UnassociateVmsRequest requestWrapper = new WsdlTypes.UnassociateVmsRequest();
            requestWrapper.UnassociateVms = new WsdlTypes.UnassociateVmsRequestType();
            requestWrapper.UnassociateVms._this = this.This;
            requestWrapper.UnassociateVms.vms = Utils.Convert.ToWsdl(vms);
            var response = Client.SrmService.UnassociateVms(requestWrapper);

         } catch(System.Exception e) {
            throw Client.ProcessException(e, "UnassociateVms");
         }
      }

      /// <summary>
      /// Requires v. 7.0
      /// </summary>
      [SupportedSinceApiVersion("7.0")]
      public void AddDatastores(EvteTo.Vim.ManagedObjectReference[] datastores) {
         // Datastore references go through the same ToWsdl conversion as the VM references above.
         // The request field is datastores rather than vms, and there is no return value.
         try {
            WsdlTypes.AddDatastoresRequest requestWrapper = new WsdlTypes.AddDatastoresRequest();
            requestWrapper.AddDatastores = new WsdlTypes.AddDatastoresRequestType();
            requestWrapper.AddDatastores._this = this.This;
            requestWrapper.AddDatastores.datastores = Utils.Convert.ToWsdl(datastores);
            var response = Client.SrmService.AddDatastores(requestWrapper);

         } catch(System.Exception e) {
            throw Client.ProcessException(e, "AddDatastores");
         }
      }

      /// <summary>
      /// Requires v. 7.0
      /// </summary>
      [SupportedSinceApiVersion("7.0")]
      public void RemoveDatastores(EvteTo.Vim.ManagedObjectReference[] datastores) {
         // Mirrors AddDatastores with the RemoveDatastores request. Success is signalled only by
         // the absence of an exception.
         try {
            WsdlTypes.RemoveDatastoresRequest requestWrapper = new WsdlTypes.RemoveDatastoresRequest();
            requestWrapper.RemoveDatastores = new WsdlTypes.RemoveDatastoresRequestType();
            requestWrapper.RemoveDatastores._this = this.This;
            requestWrapper.RemoveDatastores.datastores = Utils.Convert.ToWsdl(datastores);
            var response = Client.SrmService.RemoveDatastores(requestWrapper);

         } catch(System.Exception e) {
            throw Client.ProcessException(e, "RemoveDatastores");
         }
      }

      /// <summary>
      /// Requires v. 3.0
      /// </summary>
      [SupportedSinceApiVersion("3.0")]
      public SrmProtectionGroupFolder GetParentFolder() {
         try {
            // Before any request is built, this method's reflection info and the client's
            // ApiVersion are passed to MethodCallValidations. If that call throws, nothing is sent
            // and the exception reaches ProcessException like any other. Every method below this
            // one in the class opens with the same guard.
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.ProtectionGroupGetParentFolderRequest requestWrapper = new WsdlTypes.ProtectionGroupGetParentFolderRequest();
            requestWrapper.ProtectionGroupGetParentFolder = new WsdlTypes.ProtectionGroupGetParentFolderRequestType();
            requestWrapper.ProtectionGroupGetParentFolder._this = this.This;
            var response = Client.SrmService.ProtectionGroupGetParentFolder(requestWrapper);

            WsdlTypes.ManagedObjectReference result = response.ProtectionGroupGetParentFolderResponse.returnval;
            // Returns the folder that holds this group as an SrmProtectionGroupFolder view. That
            // type can list and look up groups, so the two types together walk the folder tree in
            // both directions.
            return InvokeServer.ConvertOutputForManagedObject<SrmProtectionGroupFolder>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetParentFolder");
         }
      }

      /// <summary>
      /// Requires v. 5.0
      /// </summary>
      [SupportedSinceApiVersion("5.0")]
      public System.String ProtectionGroupGetOperationalLocation() {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.ProtectionGroupGetOperationalLocationRequest requestWrapper = new WsdlTypes.ProtectionGroupGetOperationalLocationRequest();
            requestWrapper.ProtectionGroupGetOperationalLocation = new WsdlTypes.ProtectionGroupGetOperationalLocationRequestType();
            requestWrapper.ProtectionGroupGetOperationalLocation._this = this.This;
            var response = Client.SrmService.ProtectionGroupGetOperationalLocation(requestWrapper);

            // The string is returned exactly as the reply holds it, with no conversion; a null
            // value passes through unchanged.
            System.String result = response.ProtectionGroupGetOperationalLocationResponse.returnval;
            return result;
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ProtectionGroupGetOperationalLocation");
         }
      }

      /// <summary>
      /// Requires v. 5.0
      /// </summary>
      [SupportedSinceApiVersion("5.0")]
      public System.Boolean CheckConfigured() {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.CheckConfiguredRequest requestWrapper = new WsdlTypes.CheckConfiguredRequest();
            requestWrapper.CheckConfigured = new WsdlTypes.CheckConfiguredRequestType();
            requestWrapper.CheckConfigured._this = this.This;
            var response = Client.SrmService.CheckConfigured(requestWrapper);

            // A Boolean needs no view type, so returnval is returned as is.
            System.Boolean result = response.CheckConfiguredResponse.returnval;
            return result;
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "CheckConfigured");
         }
      }

      /// <summary>
      /// Requires v. 10.0
      /// </summary>
      [SupportedSinceApiVersion("10.0")]
      public void ReconfigureVvolProtectionGroup(System.String name, System.String description, ReplicationGroupId[] replicationGroups) {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.ReconfigureVvolProtectionGroupRequest requestWrapper = new WsdlTypes.ReconfigureVvolProtectionGroupRequest();
            requestWrapper.ReconfigureVvolProtectionGroup = new WsdlTypes.ReconfigureVvolProtectionGroupRequestType();
            requestWrapper.ReconfigureVvolProtectionGroup._this = this.This;
            // Name and description are copied as given, without checks. Any null is sent to the
            // server unchanged.
            requestWrapper.ReconfigureVvolProtectionGroup.name = name;
            requestWrapper.ReconfigureVvolProtectionGroup.description = description;
            // Each ReplicationGroupId converts itself through its own ToWsdl. A null array makes
            // Select throw ArgumentNullException, which is routed through ProcessException like a
            // service error.
            requestWrapper.ReconfigureVvolProtectionGroup.replicationGroups = replicationGroups.Select(s => s.ToWsdl()).ToArray();
            var response = Client.SrmService.ReconfigureVvolProtectionGroup(requestWrapper);

         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ReconfigureVvolProtectionGroup");
         }
      }

      /// <summary>
      /// Requires v. 12.0
      /// </summary>
      [SupportedSinceApiVersion("12.0")]
      public SrmStorageProviderGroupDetails GetAbrGroupDetails() {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.GetAbrGroupDetailsRequest requestWrapper = new WsdlTypes.GetAbrGroupDetailsRequest();
            requestWrapper.GetAbrGroupDetails = new WsdlTypes.GetAbrGroupDetailsRequestType();
            requestWrapper.GetAbrGroupDetails._this = this.This;
            var response = Client.SrmService.GetAbrGroupDetails(requestWrapper);

            WsdlTypes.SrmStorageProviderGroupDetails result = response.GetAbrGroupDetailsResponse.returnval;
            // The details arrive as one data object and go through ConvertOutputForDataObject, the
            // single-object counterpart of the list helper used elsewhere.
            return InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmStorageProviderGroupDetails, SrmStorageProviderGroupDetails>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetAbrGroupDetails");
         }
      }

      /// <summary>
      /// Requires v. 10.0
      /// </summary>
      [SupportedSinceApiVersion("10.0")]
      public SrmVvolGroupDetails GetVvolGroupDetails() {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.GetVvolGroupDetailsRequest requestWrapper = new WsdlTypes.GetVvolGroupDetailsRequest();
            requestWrapper.GetVvolGroupDetails = new WsdlTypes.GetVvolGroupDetailsRequestType();
            requestWrapper.GetVvolGroupDetails._this = this.This;
            var response = Client.SrmService.GetVvolGroupDetails(requestWrapper);

            WsdlTypes.SrmVvolGroupDetails result = response.GetVvolGroupDetailsResponse.returnval;
            // Converted the same way as GetAbrGroupDetails, into an SrmVvolGroupDetails view.
            return InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmVvolGroupDetails, SrmVvolGroupDetails>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetVvolGroupDetails");
         }
      }

      /// <summary>
      /// Requires v. 11.0
      /// </summary>
      [SupportedSinceApiVersion("11.0")]
      public SrmExtApiTask MoveProtectionGroup_Task(EvteTo.Vim.ManagedObjectReference destination) {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.MoveProtectionGroup_TaskRequest requestWrapper = new WsdlTypes.MoveProtectionGroup_TaskRequest();
            // The wrapper keeps the _Task suffix but the request type drops it
            // (MoveProtectionGroupRequestType). The destination reference is converted from the
            // vSphere type.
            requestWrapper.MoveProtectionGroup_Task = new WsdlTypes.MoveProtectionGroupRequestType();
            requestWrapper.MoveProtectionGroup_Task._this = this.This;
            requestWrapper.MoveProtectionGroup_Task.destination = Utils.Convert.ToWsdl(destination);
            var response = Client.SrmService.MoveProtectionGroup_Task(requestWrapper);

            WsdlTypes.ManagedObjectReference result = response.MoveProtectionGroup_TaskResponse.returnval;
            // The returned reference becomes an SrmExtApiTask, not the SrmProtectionTask that
            // ProtectVms returns.
            return InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "MoveProtectionGroup");
         }
      }

      /// <summary>
      /// Requires v. 11.0
      /// </summary>
      [SupportedSinceApiVersion("11.0")]
      public SrmProtectionGroupPlaceholderVmInfo GetPlaceholderVmInfo(SrmProtectionGroupProtectedVm protectedVm) {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.GetPlaceholderVmInfoRequest requestWrapper = new WsdlTypes.GetPlaceholderVmInfoRequest();
            requestWrapper.GetPlaceholderVmInfo = new WsdlTypes.GetPlaceholderVmInfoRequestType();
            requestWrapper.GetPlaceholderVmInfo._this = this.This;
            // The protected VM, such as one returned by ListProtectedVms, is converted back to its
            // wire form with Utils.Convert.ToWsdl before sending.
            requestWrapper.GetPlaceholderVmInfo.protectedVm = Utils.Convert.ToWsdl(protectedVm);
            var response = Client.SrmService.GetPlaceholderVmInfo(requestWrapper);

            WsdlTypes.SrmProtectionGroupPlaceholderVmInfo result = response.GetPlaceholderVmInfoResponse.returnval;
            return InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmProtectionGroupPlaceholderVmInfo, SrmProtectionGroupPlaceholderVmInfo>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetPlaceholderVmInfo");
         }
      }

      /// <summary>
      /// Requires v. 11.0
      /// </summary>
      [SupportedSinceApiVersion("11.0")]
      public SrmExtApiTask RecreatePlaceholder_Task(SrmProtectionGroupProtectedVm protectedVm, SrmProtectionGroupPlaceholderVmLocation placeholderVmLocation) {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.RecreatePlaceholder_TaskRequest requestWrapper = new WsdlTypes.RecreatePlaceholder_TaskRequest();
            requestWrapper.RecreatePlaceholder_Task = new WsdlTypes.RecreatePlaceholderRequestType();
            requestWrapper.RecreatePlaceholder_Task._this = this.This;
            // Both arguments are converted on their own, and the order of the two assignments has
            // no effect on the request. The reply is a task reference, not the recreated
            // placeholder.
            requestWrapper.RecreatePlaceholder_Task.placeholderVmLocation = Utils.Convert.ToWsdl(placeholderVmLocation);
            requestWrapper.RecreatePlaceholder_Task.protectedVm = Utils.Convert.ToWsdl(protectedVm);
            var response = Client.SrmService.RecreatePlaceholder_Task(requestWrapper);

            WsdlTypes.ManagedObjectReference result = response.RecreatePlaceholder_TaskResponse.returnval;
            return InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "RecreatePlaceholder");
         }
      }

      /// <summary>
      /// Requires v. 11.0
      /// </summary>
      [SupportedSinceApiVersion("11.0")]
      public SrmProtectionGroupRecoveryLocationSettings GetRecoveryLocationSettings(SrmProtectionGroupProtectedVm protectedVm) {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.GetRecoveryLocationSettingsRequest requestWrapper = new WsdlTypes.GetRecoveryLocationSettingsRequest();
            requestWrapper.GetRecoveryLocationSettings = new WsdlTypes.GetRecoveryLocationSettingsRequestType();
            requestWrapper.GetRecoveryLocationSettings._this = this.This;
            // Reads the settings for one protected VM. The result has the same type that
            // ReconfigureRecoveryLocationSettings_Task accepts, so it can be changed and sent
            // back.
            requestWrapper.GetRecoveryLocationSettings.protectedVm = Utils.Convert.ToWsdl(protectedVm);
            var response = Client.SrmService.GetRecoveryLocationSettings(requestWrapper);

            WsdlTypes.SrmProtectionGroupRecoveryLocationSettings result = response.GetRecoveryLocationSettingsResponse.returnval;
            return InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmProtectionGroupRecoveryLocationSettings, SrmProtectionGroupRecoveryLocationSettings>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "GetRecoveryLocationSettings");
         }
      }

      /// <summary>
      /// Requires v. 11.0
      /// </summary>
      [SupportedSinceApiVersion("11.0")]
      public SrmExtApiTask ReconfigureRecoveryLocationSettings_Task(SrmProtectionGroupProtectedVm protectedVm, SrmProtectionGroupRecoveryLocationSettings recoveryLocationSettings) {
         try {
            MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), this.Client.ApiVersion);
            WsdlTypes.ReconfigureRecoveryLocationSettings_TaskRequest requestWrapper = new WsdlTypes.ReconfigureRecoveryLocationSettings_TaskRequest();
            requestWrapper.ReconfigureRecoveryLocationSettings_Task = new WsdlTypes.ReconfigureRecoveryLocationSettingsRequestType();
            requestWrapper.ReconfigureRecoveryLocationSettings_Task._this = this.This;
            // The settings object and the VM are each converted with ToWsdl. The returned
            // reference becomes an SrmExtApiTask view.
            requestWrapper.ReconfigureRecoveryLocationSettings_Task.recoveryLocationSettings = Utils.Convert.ToWsdl(recoveryLocationSettings);
            requestWrapper.ReconfigureRecoveryLocationSettings_Task.protectedVm = Utils.Convert.ToWsdl(protectedVm);
            var response = Client.SrmService.ReconfigureRecoveryLocationSettings_Task(requestWrapper);

            WsdlTypes.ManagedObjectReference result = response.ReconfigureRecoveryLocationSettings_TaskResponse.returnval;
            return InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(result, Client);
         } catch(System.Exception e) {
            throw Client.ProcessException(e, "ReconfigureRecoveryLocationSettings");
         }
      }

   }
}
