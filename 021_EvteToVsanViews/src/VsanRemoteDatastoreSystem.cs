/*
 * Wraps the remote-datastore operations of one server-side managed object as typed methods. They
 * cover mount prechecks, the query, precheck, create, update and destroy calls on datastore
 * sources, and a query of mesh datastores. Every method with its own body follows the same path:
 * refuse the ApiVersion values in its guard list, require IsVsanNamespace, and convert the
 * arguments to VsanApi binding types with ToBindingType. It then sends a wrapped request through
 * ServiceProxy cast to VsanhealthPortType and maps the reply back with ToViewType. Client, MoRef,
 * ServiceProxy and the conversion helpers are inherited rather than declared here, and the two
 * short overloads at the end delegate with a null serverClusterInfo.
 */
namespace EvteTo.Vsan.Views
{
   using System;
   using EvteTo.Vim;
   
   /// <summary>
   /// Declares no fields, so each instance carries only what its VsanView base was given, and every
   /// call targets that base's MoRef.
   /// </summary>
   public class VsanRemoteDatastoreSystem : VsanView
   {
      /// <summary>
      /// Hands the client and reference straight to the base constructor and does no checking of
      /// its own.
      /// </summary>
      public VsanRemoteDatastoreSystem(VsanClient vsanClient,
         ManagedObjectReference moRef) :
         base(vsanClient, moRef)
      {
      }
      
      /// <summary>
      /// Sends a MountPrecheck request for a cluster, a datastore reference and optional server
      /// cluster info, and returns the reply converted to VsanMountPrecheckResult. Its guard list
      /// holds five versions, fewer than the other methods here. With ApiVersion "7.0.1", for
      /// example, this method goes on to the namespace check while RemoteVcMountPrecheck throws.
      /// </summary>
      public VsanMountPrecheckResult MountPrecheck(
      ManagedObjectReference cluster,
      ManagedObjectReference datastore,
      VcRemoteVsanServerClusterInfo serverClusterInfo)
      {
         // Guards use exact string equality, so only these literal values are refused. A string
         // such as "6.6.0" or "7.0" matches none of them and moves on to the IsVsanNamespace
         // check. Every guard throws the same exception with the version formatted into the
         // resource message, so the order of the checks never changes the outcome.
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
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
         // Passing the version guards is not enough: the request is only built when
         // IsVsanNamespace holds, and otherwise the else branch throws the same
         // NotSupportedException as a refused version.
         if (IsVsanNamespace)
         {
            // The view's own MoRef goes into _this to name the object that receives the call. Each
            // argument passes through ToBindingType and is cast to its VsanApi counterpart, so a
            // conversion that yields another type fails here with InvalidCastException.
            VsanApi.MountPrecheckRequestType request =
               new VsanApi.MountPrecheckRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            request.datastore = (VsanApi.ManagedObjectReference)ToBindingType(datastore);
            request.serverClusterInfo = (VsanApi.VcRemoteVsanServerClusterInfo)ToBindingType(serverClusterInfo);
            
            // ServiceProxy is cast to VsanhealthPortType on each call, and the request body is
            // wrapped in the generated MountPrecheckRequest message before it is sent.
            VsanApi.MountPrecheckResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).MountPrecheck(
               new VsanApi.MountPrecheckRequest(request));
            // A single-value reply sits in returnval inside the nested response element, and
            // ToViewType maps that binding object back to the view-side type callers use.
            VsanApi.VsanMountPrecheckResult returnval =
               response.MountPrecheckResponse.returnval;
            return (VsanMountPrecheckResult)ToViewType(returnval);
         }
         else
         {
            // Reached when no guard matched but IsVsanNamespace is false; the message still shows
            // Client.ApiVersion, even though the version itself was not refused.
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// Same flow as MountPrecheck, but the datastore is described by a VsanXVCDatastoreInfo value
      /// instead of a reference, and the longer eight-version guard list applies.
      /// </summary>
      public VsanMountPrecheckResult RemoteVcMountPrecheck(
      ManagedObjectReference cluster,
      VsanXVCDatastoreInfo xvcDatastore,
      VcRemoteVsanServerClusterInfo serverClusterInfo)
      {
         // Refused here: "8.0.0", "7.0.2", "7.0.1", "7.0.0", "6.7.1", "6.7.0", "6.6.1" and "6.6".
         // Every method in this class except MountPrecheck uses this same eight-value list.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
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
            VsanApi.RemoteVcMountPrecheckRequestType request =
               new VsanApi.RemoteVcMountPrecheckRequestType();
            // Only _this and cluster travel as references; xvcDatastore and serverClusterInfo are
            // data objects converted through ToBindingType in the same way.
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
            request.xvcDatastore = (VsanApi.VsanXVCDatastoreInfo)ToBindingType(xvcDatastore);
            request.serverClusterInfo = (VsanApi.VcRemoteVsanServerClusterInfo)ToBindingType(serverClusterInfo);
            
            VsanApi.RemoteVcMountPrecheckResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).RemoteVcMountPrecheck(
               new VsanApi.RemoteVcMountPrecheckRequest(request));
            // The result type matches MountPrecheck, so both prechecks give callers the same
            // VsanMountPrecheckResult shape.
            VsanApi.VsanMountPrecheckResult returnval =
               response.RemoteVcMountPrecheckResponse.returnval;
            return (VsanMountPrecheckResult)ToViewType(returnval);
         }
         else
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// Takes plain host strings and returns the reply as an array of VsanHciMeshDatastoreSource
      /// in view types.
      /// </summary>
      public VsanHciMeshDatastoreSource[] VsanQueryDatastoreSource(
      string[] vcHosts)
      {
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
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
            VsanApi.VsanQueryDatastoreSourceRequestType request =
               new VsanApi.VsanQueryDatastoreSourceRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            // vcHosts is already a string array, so it is assigned directly and skips the
            // ToBindingType conversion that every complex argument in this class goes through.
            request.vcHosts = vcHosts;
            
            VsanApi.VsanQueryDatastoreSourceResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryDatastoreSource(
               new VsanApi.VsanQueryDatastoreSourceRequest(request));
            // Array replies are read from VsanQueryDatastoreSourceResponse1 on the response object
            // itself rather than from a nested returnval. The whole array is handed to ToViewType
            // and cast to the view array type.
            VsanApi.VsanHciMeshDatastoreSource[] returnval =
               response.VsanQueryDatastoreSourceResponse1;
            return (VsanHciMeshDatastoreSource[])ToViewType(returnval);
         }
         else
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// Sends one datastore source together with an operation string and returns the converted
      /// precheck result.
      /// </summary>
      public VsanDatastoreSourcePrecheckResult VsanPrecheckDatastoreSource(
      VsanHciMeshDatastoreSource datastoreSource,
      string operation)
      {
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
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
            VsanApi.VsanPrecheckDatastoreSourceRequestType request =
               new VsanApi.VsanPrecheckDatastoreSourceRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            // The datastore source is converted like any complex argument, while operation is a
            // plain string passed through unchanged, with no check of its value made here.
            request.datastoreSource = (VsanApi.VsanHciMeshDatastoreSource)ToBindingType(datastoreSource);
            request.operation = operation;
            
            VsanApi.VsanPrecheckDatastoreSourceResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanPrecheckDatastoreSource(
               new VsanApi.VsanPrecheckDatastoreSourceRequest(request));
            // The reply uses the nested returnval form because the result is a single object, not
            // an array.
            VsanApi.VsanDatastoreSourcePrecheckResult returnval =
               response.VsanPrecheckDatastoreSourceResponse.returnval;
            return (VsanDatastoreSourcePrecheckResult)ToViewType(returnval);
         }
         else
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// Create, update and destroy share one shape: the same eight-version guard, one converted
      /// datastore source, and a ManagedObjectReference in reply.
      /// </summary>
      public ManagedObjectReference VsanCreateDatastoreSource(
      VsanHciMeshDatastoreSource datastoreSource)
      {
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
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
            VsanApi.VsanCreateDatastoreSourceRequestType request =
               new VsanApi.VsanCreateDatastoreSourceRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.datastoreSource = (VsanApi.VsanHciMeshDatastoreSource)ToBindingType(datastoreSource);
            
            VsanApi.VsanCreateDatastoreSourceResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanCreateDatastoreSource(
               new VsanApi.VsanCreateDatastoreSourceRequest(request));
            VsanApi.ManagedObjectReference returnval =
               response.VsanCreateDatastoreSourceResponse.returnval;
            // The reference passes back through ToViewType, so callers get the view-side
            // ManagedObjectReference rather than the VsanApi binding type.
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
      /// Differs from VsanCreateDatastoreSource only in the request, response and proxy method
      /// names.
      /// </summary>
      public ManagedObjectReference VsanUpdateDatastoreSource(
      VsanHciMeshDatastoreSource datastoreSource)
      {
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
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
            VsanApi.VsanUpdateDatastoreSourceRequestType request =
               new VsanApi.VsanUpdateDatastoreSourceRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.datastoreSource = (VsanApi.VsanHciMeshDatastoreSource)ToBindingType(datastoreSource);
            
            VsanApi.VsanUpdateDatastoreSourceResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanUpdateDatastoreSource(
               new VsanApi.VsanUpdateDatastoreSourceRequest(request));
            VsanApi.ManagedObjectReference returnval =
               response.VsanUpdateDatastoreSourceResponse.returnval;
            // As with create, the returned reference is converted to the view type before it is
            // returned.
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
      /// Uses the same argument and reply shape as create and update, with its own request and
      /// response types.
      /// </summary>
      public ManagedObjectReference VsanDestroyDatastoreSource(
      VsanHciMeshDatastoreSource datastoreSource)
      {
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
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
            VsanApi.VsanDestroyDatastoreSourceRequestType request =
               new VsanApi.VsanDestroyDatastoreSourceRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            request.datastoreSource = (VsanApi.VsanHciMeshDatastoreSource)ToBindingType(datastoreSource);
            
            VsanApi.VsanDestroyDatastoreSourceResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanDestroyDatastoreSource(
               new VsanApi.VsanDestroyDatastoreSourceRequest(request));
            VsanApi.ManagedObjectReference returnval =
               response.VsanDestroyDatastoreSourceResponse.returnval;
            // The reply is a reference handled like the other two datastore-source calls.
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
      /// Both arguments are arrays, and each is converted as a whole array by ToBindingType and
      /// cast to the matching VsanApi array type.
      /// </summary>
      public VsanXvcQueryResultSet[] VsanQueryHciMeshDatastores(
      VsanXvcQuerySpec[] querySpecs,
      VsanRemoteVcInfo[] extraVcInfos)
      {
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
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
            VsanApi.VsanQueryHciMeshDatastoresRequestType request =
               new VsanApi.VsanQueryHciMeshDatastoresRequestType();
            request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
            // The two array arguments, querySpecs and extraVcInfos, go through separate
            // conversions into their own request fields.
            request.querySpecs = (VsanApi.VsanXvcQuerySpec[])ToBindingType(querySpecs);
            request.extraVcInfos = (VsanApi.VsanRemoteVcInfo[])ToBindingType(extraVcInfos);
            
            VsanApi.VsanQueryHciMeshDatastoresResponseType response =
               ((VsanApi.VsanhealthPortType)ServiceProxy).VsanQueryHciMeshDatastores(
               new VsanApi.VsanQueryHciMeshDatastoresRequest(request));
            // Like VsanQueryDatastoreSource, the array result is read from the Response1 field on
            // the response and not from a returnval.
            VsanApi.VsanXvcQueryResultSet[] returnval =
               response.VsanQueryHciMeshDatastoresResponse1;
            return (VsanXvcQueryResultSet[])ToViewType(returnval);
         }
         else
         {
            throw new NotSupportedException(
               string.Format(Properties.Resources.MethodNotSupported,
               Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// Shorter overload that forwards null as serverClusterInfo, so it hits the same five-version
      /// guard and namespace check as the full form, and the null reaches ToBindingType like any
      /// other argument.
      /// </summary>
      public VsanMountPrecheckResult MountPrecheck(
      ManagedObjectReference cluster,
      ManagedObjectReference datastore)
      {
         return MountPrecheck(cluster, datastore, null);
      }
      
      /// <summary>
      /// Forwards null as serverClusterInfo to the full RemoteVcMountPrecheck, so the eight-version
      /// guard applies unchanged.
      /// </summary>
      public VsanMountPrecheckResult RemoteVcMountPrecheck(
      ManagedObjectReference cluster,
      VsanXVCDatastoreInfo xvcDatastore)
      {
         return RemoteVcMountPrecheck(cluster, xvcDatastore, null);
      }
   }
}
