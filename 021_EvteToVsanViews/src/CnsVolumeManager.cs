/*
 * Exposes volume and snapshot operations on one managed object as typed methods, each forwarding
 * exactly one call to the health service proxy inherited from VsanView. Every method follows the
 * same path. It first rejects a fixed list of ApiVersion strings. Then, only when IsVsanNamespace
 * is true, it converts its arguments and the object's MoRef into VsanApi binding types with
 * ToBindingType, sends the wrapped request through ServiceProxy, and converts the returned value
 * back with ToViewType. If the version is not rejected but IsVsanNamespace is false, the method
 * still throws NotSupportedException. All state comes from the base class: Client, MoRef,
 * ServiceProxy and IsVsanNamespace.
 */
using System;
using EvteTo.Vsan.Views;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
   /// <summary>
   /// Declares no fields of its own, so the methods share no state. Calls do not depend on each
   /// other and may be made in any order on the same instance.
   /// </summary>
   public class CnsVolumeManager : VsanView
   {
      /// <summary>
      /// Passes both arguments straight to VsanView. moRef becomes the MoRef that every method
      /// below converts and sends as the _this target of its request.
      /// </summary>
      public CnsVolumeManager(VsanClient vsanClient, ManagedObjectReference moRef)
         : base(vsanClient, moRef)
      {
      }

      /// <summary>
      /// Sends all createSpecs in one request and returns the service's ManagedObjectReference,
      /// converted to the view type. Throws NotSupportedException for ApiVersion "6.6", "6.6.1",
      /// "6.7.0" and "6.7.1", and also whenever IsVsanNamespace is false.
      /// </summary>
      public ManagedObjectReference CnsCreateVolume(CnsVolumeCreateSpec[] createSpecs)
      {
         // The version checks use C# string equality, which is exact and case-sensitive, so only
         // these literal values are rejected. For example, "6.7.1" throws here, while "7.0.0" or a
         // null ApiVersion matches none of the four checks and falls through to the namespace
         // test. The checks are mutually exclusive and all throw the same exception, so their
         // order does not affect the result.
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // Passing the version list is not enough on its own. The request is built only when
         // IsVsanNamespace is true; otherwise control reaches the final throw.
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsCreateVolumeRequestType();
            // The target object goes into _this as a binding-type reference. The cast after
            // ToBindingType throws InvalidCastException if the converter returns anything other
            // than a VsanApi.ManagedObjectReference.
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The whole array is converted in one ToBindingType call, and the result must be a
            // VsanApi.CnsVolumeCreateSpec[] or the cast throws. No local check is made for a null
            // or empty array.
            vsanRequest.createSpecs = (VsanApi.CnsVolumeCreateSpec[])ToBindingType(createSpecs);
            // ServiceProxy is cast to VsanApi.VsanhealthPortType, so a proxy of any other type
            // throws InvalidCastException here. The request type is wrapped in its message class,
            // and the result is read from the response element's returnval. Exceptions from the
            // service call propagate unchanged, because nothing in this class catches them.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsCreateVolume(new VsanApi.CnsCreateVolumeRequest(vsanRequest)).CnsCreateVolumeResponse.returnval;
            // ToViewType maps the binding reference back to the view-layer ManagedObjectReference
            // that callers of this class work with.
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         // Reached only when ApiVersion passed every equality check but IsVsanNamespace is false.
         // The message is still formatted from Resources.MethodNotSupported with the version, even
         // though the version itself was not rejected.
         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends updateSpecs for volume metadata in one request and returns the converted
      /// ManagedObjectReference. It is gated like CnsCreateVolume: the same four versions are
      /// rejected, and a false IsVsanNamespace also throws.
      /// </summary>
      public ManagedObjectReference CnsUpdateVolumeMetadata(CnsVolumeMetadataUpdateSpec[] updateSpecs)
      {
         // Any version outside "6.6", "6.6.1", "6.7.0" and "6.7.1", such as "7.0.1", passes on to
         // the namespace test.
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // No local check of updateSpecs is made, so a null or empty array is handed to
         // ToBindingType exactly as the caller gave it.
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsUpdateVolumeMetadataRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must come back as VsanApi.CnsVolumeMetadataUpdateSpec[], or the
            // cast throws InvalidCastException before any request is sent.
            vsanRequest.updateSpecs = (VsanApi.CnsVolumeMetadataUpdateSpec[])ToBindingType(updateSpecs);
            // Uses the UpdateVolumeMetadata request, message wrapper and response element; only
            // these names and the field set above differ from the create path.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsUpdateVolumeMetadata(new VsanApi.CnsUpdateVolumeMetadataRequest(vsanRequest)).CnsUpdateVolumeMetadataResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         // Same fall-through as the other methods: a version that is not rejected still fails here
         // when IsVsanNamespace is false.
         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends volumeIds together with the deleteDisk flag and returns the converted
      /// ManagedObjectReference. It rejects the same four versions as CnsCreateVolume and throws
      /// when IsVsanNamespace is false.
      /// </summary>
      public ManagedObjectReference CnsDeleteVolume(CnsVolumeId[] volumeIds, bool deleteDisk)
      {
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // Only this branch builds the request; the bool argument below is ignored entirely on
         // every path that throws.
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsDeleteVolumeRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // volumeIds is converted as a whole array and must cast to VsanApi.CnsVolumeId[].
            vsanRequest.volumeIds = (VsanApi.CnsVolumeId[])ToBindingType(volumeIds);
            // deleteDisk is assigned directly without ToBindingType, because the request field
            // takes the same primitive bool. It is the only argument in this class copied without
            // conversion.
            vsanRequest.deleteDisk = deleteDisk;
            // Calls the DeleteVolume operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsDeleteVolume(new VsanApi.CnsDeleteVolumeRequest(vsanRequest)).CnsDeleteVolumeResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         // Reached for any unrejected version when IsVsanNamespace is false.
         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends attachSpecs in one request and returns the converted ManagedObjectReference. It
      /// rejects "6.6", "6.6.1", "6.7.0" and "6.7.1", and throws when IsVsanNamespace is false.
      /// </summary>
      public ManagedObjectReference CnsAttachVolume(CnsVolumeAttachDetachSpec[] attachSpecs)
      {
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // The request is built only under IsVsanNamespace; an accepted version alone does not
         // reach the service.
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsAttachVolumeRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // Attach and detach share CnsVolumeAttachDetachSpec[]. Here the converted array goes
            // into attachSpecs, and the cast requires the binding array type.
            vsanRequest.attachSpecs = (VsanApi.CnsVolumeAttachDetachSpec[])ToBindingType(attachSpecs);
            // Calls the AttachVolume operation on the proxy; no retry or exception handling is
            // applied.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsAttachVolume(new VsanApi.CnsAttachVolumeRequest(vsanRequest)).CnsAttachVolumeResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Mirror of CnsAttachVolume for detaching. It has the same spec type and the same four
      /// rejected versions; only the request type, the field name detachSpecs and the service
      /// operation differ.
      /// </summary>
      public ManagedObjectReference CnsDetachVolume(CnsVolumeAttachDetachSpec[] detachSpecs)
      {
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsDetachVolumeRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array is stored in detachSpecs. Placing attach specs here, or the
            // reverse, compiles fine, because the element type is shared.
            vsanRequest.detachSpecs = (VsanApi.CnsVolumeAttachDetachSpec[])ToBindingType(detachSpecs);
            // Calls the DetachVolume operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsDetachVolume(new VsanApi.CnsDetachVolumeRequest(vsanRequest)).CnsDetachVolumeResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Takes the same filter and selection as CnsQueryVolume but returns a ManagedObjectReference
      /// instead of a CnsQueryResult. It also rejects a longer list of seven versions: every "6.x"
      /// value checked elsewhere plus "7.0.0", "7.0.1" and "7.0.2". For example, "7.0.2" throws
      /// here but is accepted by CnsQueryVolume.
      /// </summary>
      public ManagedObjectReference CnsQueryAsync(CnsQueryFilter filter, CnsQuerySelection selection)
      {
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // Only reached for versions outside the seven listed above, such as "8.0.0".
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsQueryAsyncRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // filter and selection are single objects, not arrays, so each is converted and cast
            // on its own.
            vsanRequest.filter = (VsanApi.CnsQueryFilter)ToBindingType(filter);
            vsanRequest.selection = (VsanApi.CnsQuerySelection)ToBindingType(selection);
            // Uses the QueryAsync operation. Its returnval is a reference, not query results, so
            // it is cast to ManagedObjectReference below.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsQueryAsync(new VsanApi.CnsQueryAsyncRequest(vsanRequest)).CnsQueryAsyncResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         // Thrown for an unrejected version when IsVsanNamespace is false.
         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Runs a volume query and returns the result converted to CnsQueryResult. It rejects only
      /// "6.6", "6.6.1", "6.7.0" and "6.7.1", and throws when IsVsanNamespace is false. The
      /// single-argument overload at the end of the class calls this method.
      /// </summary>
      public CnsQueryResult CnsQueryVolume(CnsQueryFilter filter, CnsQuerySelection selection)
      {
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // Both filter and selection are converted only inside this branch, so a rejected version
         // never touches either argument.
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsQueryVolumeRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // selection may be null when called from the one-argument overload. What null becomes
            // in the request depends on ToBindingType.
            vsanRequest.filter = (VsanApi.CnsQueryFilter)ToBindingType(filter);
            vsanRequest.selection = (VsanApi.CnsQuerySelection)ToBindingType(selection);
            // Calls the QueryVolume operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsQueryVolume(new VsanApi.CnsQueryVolumeRequest(vsanRequest)).CnsQueryVolumeResponse.returnval;
            // Unlike the other methods, the result is cast to CnsQueryResult, so ToViewType must
            // yield that type or the cast throws.
            return (CnsQueryResult)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends ACLConfigSpecs in one request and returns the converted ManagedObjectReference. It
      /// rejects six versions, "6.6" through "7.0.1", so "7.0.2" is accepted. It also throws when
      /// IsVsanNamespace is false.
      /// </summary>
      public ManagedObjectReference CnsConfigureVolumeACLs(CnsVolumeACLConfigureSpec[] ACLConfigSpecs)
      {
         // Together with "7.0.0", this check is what separates this method's gate from the
         // four-version gate on the create, update, delete, attach, detach and query-volume
         // methods.
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsConfigureVolumeACLsRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The parameter keeps its capitalised name, which matches the request field it fills.
            // The converted array must cast to VsanApi.CnsVolumeACLConfigureSpec[].
            vsanRequest.ACLConfigSpecs = (VsanApi.CnsVolumeACLConfigureSpec[])ToBindingType(ACLConfigSpecs);
            // Calls the ConfigureVolumeACLs operation and reads returnval from its response
            // element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsConfigureVolumeACLs(new VsanApi.CnsConfigureVolumeACLsRequest(vsanRequest)).CnsConfigureVolumeACLsResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends extendSpecs in one request and returns the converted ManagedObjectReference. It uses
      /// the same six-version gate as CnsConfigureVolumeACLs: "7.0.2" passes and "7.0.1" throws.
      /// </summary>
      public ManagedObjectReference CnsExtendVolume(CnsVolumeExtendSpec[] extendSpecs)
      {
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // The request is built only when IsVsanNamespace is true.
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsExtendVolumeRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must cast to VsanApi.CnsVolumeExtendSpec[], or
            // InvalidCastException is thrown before the call.
            vsanRequest.extendSpecs = (VsanApi.CnsVolumeExtendSpec[])ToBindingType(extendSpecs);
            // Calls the ExtendVolume operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsExtendVolume(new VsanApi.CnsExtendVolumeRequest(vsanRequest)).CnsExtendVolumeResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends snapshotSpecs in one request and returns the converted ManagedObjectReference. It
      /// rejects ten versions, from "6.6" through "8.0.2". Because matching is exact, "8.0.3" or
      /// "9.0.0" passes on to the namespace test.
      /// </summary>
      public ManagedObjectReference CnsCreateSnapshots(CnsSnapshotCreateSpec[] snapshotSpecs)
      {
         // The three "8.0.x" checks are what this gate adds over the seven-version list used by
         // CnsQueryAsync.
         if (Client.ApiVersion == "8.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsCreateSnapshotsRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must cast to VsanApi.CnsSnapshotCreateSpec[].
            vsanRequest.snapshotSpecs = (VsanApi.CnsSnapshotCreateSpec[])ToBindingType(snapshotSpecs);
            // Calls the CreateSnapshots operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsCreateSnapshots(new VsanApi.CnsCreateSnapshotsRequest(vsanRequest)).CnsCreateSnapshotsResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends snapshotDeleteSpecs in one request and returns the converted ManagedObjectReference.
      /// It uses the same ten-version gate as CnsCreateSnapshots, so any version accepted by one
      /// method is accepted by the other.
      /// </summary>
      public ManagedObjectReference CnsDeleteSnapshots(CnsSnapshotDeleteSpec[] snapshotDeleteSpecs)
      {
         if (Client.ApiVersion == "8.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         // The request is built only under IsVsanNamespace.
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsDeleteSnapshotsRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must cast to VsanApi.CnsSnapshotDeleteSpec[].
            vsanRequest.snapshotDeleteSpecs = (VsanApi.CnsSnapshotDeleteSpec[])ToBindingType(snapshotDeleteSpecs);
            // Calls the DeleteSnapshots operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsDeleteSnapshots(new VsanApi.CnsDeleteSnapshotsRequest(vsanRequest)).CnsDeleteSnapshotsResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends relocateSpecs in one request and returns the converted ManagedObjectReference. It
      /// rejects the same ten versions, "6.6" through "8.0.2", and throws when IsVsanNamespace is
      /// false.
      /// </summary>
      public ManagedObjectReference CnsRelocateVolume(CnsVolumeRelocateSpec[] relocateSpecs)
      {
         if (Client.ApiVersion == "8.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsRelocateVolumeRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must cast to VsanApi.CnsVolumeRelocateSpec[].
            vsanRequest.relocateSpecs = (VsanApi.CnsVolumeRelocateSpec[])ToBindingType(relocateSpecs);
            // Calls the RelocateVolume operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsRelocateVolume(new VsanApi.CnsRelocateVolumeRequest(vsanRequest)).CnsRelocateVolumeResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends volumePolicyReconfigSpecs in one request and returns the converted
      /// ManagedObjectReference. It uses the same ten-version gate as the snapshot and relocate
      /// methods.
      /// </summary>
      public ManagedObjectReference CnsReconfigVolumePolicy(CnsVolumePolicyReconfigSpec[] volumePolicyReconfigSpecs)
      {
         if (Client.ApiVersion == "8.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsReconfigVolumePolicyRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must cast to VsanApi.CnsVolumePolicyReconfigSpec[].
            vsanRequest.volumePolicyReconfigSpecs = (VsanApi.CnsVolumePolicyReconfigSpec[])ToBindingType(volumePolicyReconfigSpecs);
            // Calls the ReconfigVolumePolicy operation and reads returnval from its response
            // element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsReconfigVolumePolicy(new VsanApi.CnsReconfigVolumePolicyRequest(vsanRequest)).CnsReconfigVolumePolicyResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends updateSpecs for volume crypto in one request and returns the converted
      /// ManagedObjectReference. It has the longest gate, rejecting twelve versions from "6.6"
      /// through "9.0.0", including "8.0.3". A version outside that list, or a null ApiVersion,
      /// reaches the namespace test.
      /// </summary>
      public ManagedObjectReference CnsUpdateVolumeCrypto(CnsVolumeCryptoUpdateSpec[] updateSpecs)
      {
         // Adding a version to block means adding one more equality check of this form; removing a
         // check lets that exact version through.
         if (Client.ApiVersion == "9.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.3")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsUpdateVolumeCryptoRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must cast to VsanApi.CnsVolumeCryptoUpdateSpec[]. This request
            // field shares its name with the metadata update's field but holds a different element
            // type.
            vsanRequest.updateSpecs = (VsanApi.CnsVolumeCryptoUpdateSpec[])ToBindingType(updateSpecs);
            // Calls the UpdateVolumeCrypto operation and reads returnval from its response
            // element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsUpdateVolumeCrypto(new VsanApi.CnsUpdateVolumeCryptoRequest(vsanRequest)).CnsUpdateVolumeCryptoResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends the unregisterSpec array in one request and returns the converted
      /// ManagedObjectReference. It uses the same twelve-version gate as CnsUpdateVolumeCrypto.
      /// Despite its singular name, the parameter is an array.
      /// </summary>
      public ManagedObjectReference CnsUnregisterVolume(CnsUnregisterVolumeSpec[] unregisterSpec)
      {
         if (Client.ApiVersion == "9.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.3")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsUnregisterVolumeRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must cast to VsanApi.CnsUnregisterVolumeSpec[].
            vsanRequest.unregisterSpec = (VsanApi.CnsUnregisterVolumeSpec[])ToBindingType(unregisterSpec);
            // Calls the UnregisterVolume operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsUnregisterVolume(new VsanApi.CnsUnregisterVolumeRequest(vsanRequest)).CnsUnregisterVolumeResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Sends syncSpecs in one request and returns the converted ManagedObjectReference. It uses
      /// the same twelve-version gate as the crypto and unregister methods and throws when
      /// IsVsanNamespace is false.
      /// </summary>
      public ManagedObjectReference CnsSyncVolume(CnsSyncVolumeSpec[] syncSpecs)
      {
         if (Client.ApiVersion == "9.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.3")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "8.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (IsVsanNamespace)
         {
            var vsanRequest = new VsanApi.CnsSyncVolumeRequestType();
            vsanRequest._this = (VsanApi.ManagedObjectReference)ToBindingType(this.MoRef);
            // The converted array must cast to VsanApi.CnsSyncVolumeSpec[].
            vsanRequest.syncSpecs = (VsanApi.CnsSyncVolumeSpec[])ToBindingType(syncSpecs);
            // Calls the SyncVolume operation and reads returnval from its response element.
            var vsanReturnVal = ((VsanApi.VsanhealthPortType)ServiceProxy).CnsSyncVolume(new VsanApi.CnsSyncVolumeRequest(vsanRequest)).CnsSyncVolumeResponse.returnval;
            return (ManagedObjectReference)ToViewType(vsanReturnVal);
         }

         // Last fall-through in the class: an unrejected version with IsVsanNamespace false ends
         // here.
         throw new NotSupportedException(String.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// Convenience overload that calls the two-argument CnsQueryVolume with a null selection. It
      /// therefore passes through the same four-version gate and namespace test and throws in
      /// exactly the same cases.
      /// </summary>
      public CnsQueryResult CnsQueryVolume(CnsQueryFilter filter)
      {
         return CnsQueryVolume(filter, null);
      }
   }
}
