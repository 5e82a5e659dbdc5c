using System;

namespace EvteTo.Vsan.Views {

   /// <summary>
   /// HostMaintenanceManager
   /// </summary>
   public class HostMaintenanceManager : VsanView {

      public HostMaintenanceManager(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef) : base(vsanClient, moRef) {
      }

      /// <summary>
      /// Puts the host into partial maintenance mode. The task can fail with following exceptions
      /// 01: ResourceInUse - if the operation is performed concurrently with another maintenance mode request.
      /// 02: HostNotConnected - if no ESX agent or other system management software is running on this host.
      /// 03: InvalidState - if the host is in a state from which it cannot enter maintenance mode, 
      /// for example, if it is already in maintenance mode or transitioning to a different maintenance mode, be in standby, etc.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference EnterPartialMaintenanceMode_Task(string id, System.Int32? timeout) {
         // Versions are matched by exact string equality, so only these seven listed values are
         // refused here; any other version string, such as a newer release, falls through to the
         // namespace check below.
         if (Client.ApiVersion == "7.0.2") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // Even on an unlisted version, the call is refused with the same message unless
         // IsVsanNamespace holds.
         if (IsVsanNamespace) {
            // A null timeout leaves timeoutSpecified false, so the serializer omits the field and
            // the 0 from GetValueOrDefault is never sent; a timeout of 30 sends 30 with
            // timeoutSpecified true.
            VsanApi.EnterPartialMaintenanceModeRequestType requestBody = new VsanApi.EnterPartialMaintenanceModeRequestType(){_this= (VsanApi.ManagedObjectReference)ToBindingType(MoRef)
            ,id= id
            ,timeout= timeout.GetValueOrDefault()
            ,timeoutSpecified = timeout.HasValue};
            // The host reference goes out as the VsanApi binding type, and the returned task
            // reference is converted back to the Vim view type for the caller.
            VsanApi.ManagedObjectReference result = ((VsanApi.VsanhealthPortType)ServiceProxy).EnterPartialMaintenanceMode_Task(new VsanApi.EnterPartialMaintenanceMode_TaskRequest(requestBody)).EnterPartialMaintenanceMode_TaskResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(result);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Exits the host from maintenance mode. The task can fail with following exceptions
      /// 01: NoActiveTransition - when there is no active transition from or to maintenance mode going on for the host.
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference ExitPartialMaintenanceMode_Task(string id, System.Int32? timeout) {
         // Same exact-match version gate as EnterPartialMaintenanceMode_Task: only these seven
         // strings are refused before the namespace check.
         if (Client.ApiVersion == "7.0.2") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6") {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace) {
            // As on entry, a null timeout is left out of the request rather than sent as 0.
            VsanApi.ExitPartialMaintenanceModeRequestType requestBody = new VsanApi.ExitPartialMaintenanceModeRequestType(){_this= (VsanApi.ManagedObjectReference)ToBindingType(MoRef)
            ,id= id
            ,timeout= timeout.GetValueOrDefault()
            ,timeoutSpecified = timeout.HasValue};
            VsanApi.ManagedObjectReference result = ((VsanApi.VsanhealthPortType)ServiceProxy).ExitPartialMaintenanceMode_Task(new VsanApi.ExitPartialMaintenanceMode_TaskRequest(requestBody)).ExitPartialMaintenanceMode_TaskResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(result);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
   }
} // EvteTo.Vsan.Views
