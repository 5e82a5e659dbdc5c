/*
 * Sends mass-collector specs to the object named by MoRef and returns the object contents in the
 * reply. The specs pass through ToBindingType, go out through ServiceProxy as the VsanApi port
 * type, and the reply is mapped back with ToViewType. When IsVsanNamespace is false, the call is
 * refused.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   public class VsanMassCollector : VsanView
   {
      public VsanMassCollector(VsanClient vsanClient, ManagedObjectReference moRef)
         : base(vsanClient, moRef) { }

      /// <summary>
      /// There is no VsanApi_650 branch here. Without IsVsanNamespace the method throws
      /// NotSupportedException with Client.ApiVersion in the message.
      /// </summary>
      public ObjectContent[] VsanRetrieveProperties(VsanMassCollectorSpec[] massCollectorSpecs)
      {
         if (IsVsanNamespace)
         {
            VsanApi.VsanRetrievePropertiesRequestType requestType = new VsanApi.VsanRetrievePropertiesRequestType();
            requestType._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            requestType.massCollectorSpecs = (VsanApi.VsanMassCollectorSpec[])ToBindingType(massCollectorSpecs);
            VsanApi.VsanRetrievePropertiesRequest request = new VsanApi.VsanRetrievePropertiesRequest(requestType);
            VsanApi.ObjectContent[] result = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanRetrieveProperties(request).VsanRetrievePropertiesResponse1;
            return ((ObjectContent[])ToViewType(result));
         }
         else
         {
            throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }
   }
}
