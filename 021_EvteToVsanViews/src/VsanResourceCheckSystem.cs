/*
 * Wraps the resource-check operations of one server-side managed object: starting a check for a
 * cluster or a host, reading a check's status, and cancelling a host check. Each method refuses
 * ApiVersion "6.7.1", "6.7.0", "6.6.1" and "6.6" by exact string match and then requires
 * IsVsanNamespace. It builds a VsanApi request with the view's MoRef as _this, calls ServiceProxy
 * as VsanhealthPortType and maps the reply with ToViewType. The one exception is the boolean
 * cancel result, which is returned as is.
 */
namespace EvteTo.Vsan.Views
{
   using System;
   using EvteTo.Vim;
   
   /// <summary>
   /// Declares no fields; every call targets the MoRef held by the VsanView base.
   /// </summary>
   public class VsanResourceCheckSystem : VsanView
   {
      /// <summary>
      /// Passes the client and reference to the base constructor and checks neither itself.
      /// </summary>
      public VsanResourceCheckSystem(VsanClient vsanClient,
         ManagedObjectReference moRef) :
         base(vsanClient, moRef)
      {
      }
      
      /// <summary>
      /// Returns a ManagedObjectReference converted from the reply. VsanGetResourceCheckStatus
      /// takes the same spec and cluster pair of arguments.
      /// </summary>
      public ManagedObjectReference VsanPerformResourceCheck(
      VsanResourceCheckSpec resourceCheckSpec,
      ManagedObjectReference cluster)
      {
         // Only four versions are refused, so a string such as "7.0.0" passes these guards and
         // goes on to the namespace check.
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            VsanApi.VsanPerformResourceCheckRequestType request =
               new VsanApi.VsanPerformResourceCheckRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.resourceCheckSpec = (VsanApi.VsanResourceCheckSpec)ToBindingType(resourceCheckSpec);
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            
            VsanApi.VsanPerformResourceCheckResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanPerformResourceCheck(
               new VsanApi.VsanPerformResourceCheckRequest(request));
            VsanApi.ManagedObjectReference returnval =
               response.VsanPerformResourceCheckResponse.returnval;
            return (ManagedObjectReference)ToViewType(returnval);
         }
         else
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// Reads a VsanResourceCheckStatus for a spec and cluster, converting both on the way out and
      /// the single returnval on the way back.
      /// </summary>
      public VsanResourceCheckStatus VsanGetResourceCheckStatus(
      VsanResourceCheckSpec resourceCheckSpec,
      ManagedObjectReference cluster)
      {
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            VsanApi.VsanGetResourceCheckStatusRequestType request =
               new VsanApi.VsanGetResourceCheckStatusRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.resourceCheckSpec = (VsanApi.VsanResourceCheckSpec)ToBindingType(resourceCheckSpec);
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            
            VsanApi.VsanGetResourceCheckStatusResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanGetResourceCheckStatus(
               new VsanApi.VsanGetResourceCheckStatusRequest(request));
            VsanApi.VsanResourceCheckStatus returnval =
               response.VsanGetResourceCheckStatusResponse.returnval;
            return (VsanResourceCheckStatus)ToViewType(returnval);
         }
         else
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// Host variant of VsanPerformResourceCheck: no cluster argument, so the only object named in
      /// the request is the view's own MoRef in _this.
      /// </summary>
      public ManagedObjectReference VsanHostPerformResourceCheck(
      VsanResourceCheckSpec resourceCheckSpec)
      {
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            VsanApi.VsanHostPerformResourceCheckRequestType request =
               new VsanApi.VsanHostPerformResourceCheckRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.resourceCheckSpec = (VsanApi.VsanResourceCheckSpec)ToBindingType(resourceCheckSpec);
            
            VsanApi.VsanHostPerformResourceCheckResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHostPerformResourceCheck(
               new VsanApi.VsanHostPerformResourceCheckRequest(request));
            VsanApi.ManagedObjectReference returnval =
               response.VsanHostPerformResourceCheckResponse.returnval;
            return (ManagedObjectReference)ToViewType(returnval);
         }
         else
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// Takes no arguments; after the same guards the request carries only _this.
      /// </summary>
      public bool VsanHostCancelResourceCheck()
      {
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            VsanApi.VsanHostCancelResourceCheckRequestType request =
               new VsanApi.VsanHostCancelResourceCheckRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            
            VsanApi.VsanHostCancelResourceCheckResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanHostCancelResourceCheck(
               new VsanApi.VsanHostCancelResourceCheckRequest(request));
            // A bool needs no mapping, so returnval is returned directly without ToViewType,
            // unlike every other method in this class.
            return response.VsanHostCancelResourceCheckResponse.returnval;
         }
         else
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
   }
}
