using EvteTo.Vim;
using VimApi = EvteTo.Vim;

#if !VSAN_SDK_BACKCOMPAT
using Vsan65Api = VsanApi_650;
#endif
using System;

using vSphere = EvteTo.Vsan.Views;

namespace EvteTo.Vsan.Views
{
   using VsanConfigureVcgNotificationService_Task = VsanApi.VsanConfigureVcgNotificationServiceRequestType;

   /// <summary>
   /// VsanVcgNotificationSystem managed object
   /// </summary>
   // Code generator version: 0

   public class VsanVcgNotificationSystem : VsanView
   {
      public VsanVcgNotificationSystem(VsanClient vsanClient, VimApi::ManagedObjectReference moRef)
          : base(vsanClient, moRef)
      {
      }




      /// <summary>
      /// Configure VCG notification service.
      /// </summary>
      /// <param name="spec">VCG notification config spec.</param>
      /// <returns>VCG notification system managed object.</returns>
      public VimApi::ManagedObjectReference VsanConfigureVcgNotificationService(VsanVcgNotificationConfigSpec[] spec)
      {
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }


         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }

         if (IsVsanNamespace)
         {
            var _this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            var specReq = (VsanApi.VsanVcgNotificationConfigSpec[])ToBindingType(spec);
            var req = new VsanConfigureVcgNotificationService_Task();
            req._this = _this;
            req.spec = specReq;

            VsanApi.ManagedObjectReference task =
                ((VsanApi.VsanhealthPortType)ServiceProxy).VsanConfigureVcgNotificationService(new VsanApi.VsanConfigureVcgNotificationServiceRequest(req)).VsanConfigureVcgNotificationServiceResponse.returnval;
            var result = (VimApi::ManagedObjectReference)ToViewType(task);
            return result;
         }
         else
         {
            throw new NotSupportedException(
                string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }
   }
}
