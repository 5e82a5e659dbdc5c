using System;
using System.Linq;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   /// <summary>
   /// Class representing vim.cluster.VsanClusterInternalSystem.
   /// </summary>
   public class VsanClusterMgmtInternalSystem : VsanView
   {
      /// <summary>
      /// Creates a new instance of VsanClusterMgmtInternalSystem class.
      /// </summary>
      public VsanClusterMgmtInternalSystem(VsanClient vsanClient, ManagedObjectReference moRef)
          : base(vsanClient, moRef)
      {
      }

      /// <summary>
      /// Remediate vSAN cluster.
      /// </summary>
      /// <param name="cluster">Managed object reference to vSAN cluster</param>
      public ManagedObjectReference VsanRemediateVsanCluster(ManagedObjectReference cluster)
      {
         // The version is checked against exact strings before the namespace test. These four
         // versions always throw, even when IsVsanNamespace is true.
         if (Client.ApiVersion == "6.7.1")
         {
            // We don't expect a call to this from rest
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
         }

         if (Client.ApiVersion == "6.7.0")
         {
            // We don't expect a call to this from rest
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
         }

         if (Client.ApiVersion == "6.6.1")
         {
            // We don't expect a call to this from rest
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
         }

         if (Client.ApiVersion == "6.6")
         {
            // flows should not call vsan management APIs for 6.6. 
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
         }

         // Remediation exists only in the newer namespace, and no legacy branch exists for it.
         if (IsVsanNamespace)
         {
            VsanApi.VsanRemediateVsanClusterRequestType request = new VsanApi.VsanRemediateVsanClusterRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanRemediateVsanCluster(new VsanApi.VsanRemediateVsanClusterRequest(request));
            var result = response.VsanRemediateVsanClusterResponse.returnval;
            return (ManagedObjectReference)ToViewType(result);
         }

         // This is reached when the legacy namespace is in use, which covers servers that have no
         // versions XML file.
         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
      }

      /// <summary>
      /// Remediate vSAN host.
      /// </summary>
      /// <param name="host">Managed object reference to vSAN host</param>
      public ManagedObjectReference VsanRemediateVsanHost(ManagedObjectReference host)
      {
         // Host remediation uses the same version gate and namespace rule as cluster remediation.
         if (Client.ApiVersion == "6.7.1")
         {
            // We don't expect a call to this from rest
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
         }

         if (Client.ApiVersion == "6.7.0")
         {
            // We don't expect a call to this from rest
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
         }

         if (Client.ApiVersion == "6.6.1")
         {
            // We don't expect a call to this from rest
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
         }

         if (Client.ApiVersion == "6.6")
         {
            // flows should not call vsan management APIs for 6.6. 
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
         }

         // The host reference is converted into the newer binding type, so it must be a reference
         // that ToBindingType can map.
         if (IsVsanNamespace)
         {
            VsanApi.VsanRemediateVsanHostRequestType request = new VsanApi.VsanRemediateVsanHostRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            request.host = (VsanApi.ManagedObjectReference)ToBindingType(host);
            var response = ((VsanApi.VsanhealthPortType)this.ServiceProxy).VsanRemediateVsanHost(new VsanApi.VsanRemediateVsanHostRequest(request));
            var result = response.VsanRemediateVsanHostResponse.returnval;
            return (ManagedObjectReference)ToViewType(result);
         }

         // The legacy namespace cannot remediate a host, so the call ends in
         // NotSupportedException.
         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion)); //invalid version
      }
   }
}
