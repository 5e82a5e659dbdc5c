/*
 * Wraps one server-side managed object, held in MoRef, with typed calls for a cluster's iSCSI
 * setup: a service version query, a home object lookup, targets, LUNs, initiators and initiator
 * groups. Every method follows the same path. IsVsanNamespace picks either the VsanApi or the
 * VsanApi_650 generated binding set. View-side references and specs are converted with
 * ToBindingType and cast to that set's types. A wrapped request is sent through ServiceProxy cast
 * to that set's VsanhealthPortType, and any result is mapped back with ToViewType.
 * VsanRemediateIscsiLunsRuntimeStatus alone first gates on Client.ApiVersion and has no
 * VsanApi_650 path.
 */
using System;
using EvteTo.Vim;
using VmodlTypes = EvteTo.Vim;
namespace EvteTo.Vsan.Views {
  //--------------------------------------------------------------------------
  public class VsanIscsiTargetSystem : VsanView {
    //--------------------------------------------------------------------------
    public VsanIscsiTargetSystem(VsanClient vsanClient, ManagedObjectReference moRef) : base(vsanClient, moRef) {
    }
    //--------------------------------------------------------------------------
    public string VsanVitQueryIscsiTargetServiceVersion() {
      // IsVsanNamespace is read from the base view on each call. The true branch uses only VsanApi
      // types and the false branch only VsanApi_650 types. The two sets are parallel but distinct,
      // so every cast in a branch must name the same set as that branch's port type. Any change to
      // one branch of a method must be repeated in the other.
      if (IsVsanNamespace) {
        // The RequestType object holds the operation's parameters. It is later wrapped in a second
        // request object, which the generated port method takes as its single argument.
        VsanApi.VsanVitQueryIscsiTargetServiceVersionRequestType req = new VsanApi.VsanVitQueryIscsiTargetServiceVersionRequestType();
        // _this carries this view's own reference, so the service knows which object the operation
        // is invoked on. The explicit cast throws InvalidCastException if the converted value is
        // not a VsanApi ManagedObjectReference.
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        // ServiceProxy is cast to the VsanApi port type before the call. A proxy that does not
        // implement that interface makes the cast throw before any request is sent.
        VsanApi.VsanVitQueryIscsiTargetServiceVersionResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitQueryIscsiTargetServiceVersion(new VsanApi.VsanVitQueryIscsiTargetServiceVersionRequest(req));
        // Single-value results sit two levels deep: the outer Response1 object holds the inner
        // response, and its returnval is the value. A string needs no view mapping, so it is
        // returned without ToViewType.
        return response.VsanVitQueryIscsiTargetServiceVersionResponse.returnval;
      }
      else {
        // This branch takes the same steps as the VsanApi branch, but every request, reference and
        // port type comes from VsanApi_650.
        VsanApi_650.VsanVitQueryIscsiTargetServiceVersionRequestType req = new VsanApi_650.VsanVitQueryIscsiTargetServiceVersionRequestType();
        // The reference cast must target the VsanApi_650 type here. A VsanApi type in this branch
        // would not match the VsanApi_650 request field.
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        // The port cast targets VsanApi_650.VsanhealthPortType. The same ServiceProxy object is
        // used in both branches; only the interface it is viewed through changes.
        VsanApi_650.VsanVitQueryIscsiTargetServiceVersionResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitQueryIscsiTargetServiceVersion(new VsanApi_650.VsanVitQueryIscsiTargetServiceVersionRequest(req));
        return response.VsanVitQueryIscsiTargetServiceVersionResponse.returnval;
      }
    }
    //--------------------------------------------------------------------------
    public VsanObjectInformation VsanVitGetHomeObject(ManagedObjectReference cluster) {
      // Unlike the version query, this call also names a cluster. Both this view's reference and
      // the caller's cluster reference are converted, so the request carries two object
      // references.
      if (IsVsanNamespace) {
        VsanApi.VsanVitGetHomeObjectRequestType req = new VsanApi.VsanVitGetHomeObjectRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        // The cluster argument gets the same ToBindingType conversion and cast as MoRef, because
        // the request field is typed as the binding-side reference.
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        VsanApi.VsanVitGetHomeObjectResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitGetHomeObject(new VsanApi.VsanVitGetHomeObjectRequest(req));
        // The result uses the nested returnval shape, like the version query. Here it is a
        // binding-side VsanObjectInformation rather than a plain string.
        VsanApi.VsanObjectInformation tempRet = response.VsanVitGetHomeObjectResponse.returnval;
        // ToViewType maps the binding object to the view-side VsanObjectInformation. The two
        // classes share a name but are distinct types, so the cast throws InvalidCastException if
        // the mapping yields anything else.
        return (VsanObjectInformation)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitGetHomeObjectRequestType req = new VsanApi_650.VsanVitGetHomeObjectRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        VsanApi_650.VsanVitGetHomeObjectResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitGetHomeObject(new VsanApi_650.VsanVitGetHomeObjectRequest(req));
        // The VsanApi_650 result type is converted by the same ToViewType call and cast to the
        // same view type. Callers therefore get one return type whichever branch ran.
        VsanApi_650.VsanObjectInformation tempRet = response.VsanVitGetHomeObjectResponse.returnval;
        return (VsanObjectInformation)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public VsanIscsiTarget[] VsanVitGetIscsiTargets(ManagedObjectReference cluster) {
      // Array-returning operations use a different response shape. The response type has no 1
      // suffix, and the array is read directly from its VsanVitGetIscsiTargetsResponse1 member,
      // with no returnval level.
      if (IsVsanNamespace) {
        VsanApi.VsanVitGetIscsiTargetsRequestType req = new VsanApi.VsanVitGetIscsiTargetsRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        VsanApi.VsanVitGetIscsiTargetsResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiTargets(new VsanApi.VsanVitGetIscsiTargetsRequest(req));
        // The member read here is the array itself, not a wrapper. Code that copies the
        // single-value pattern and looks for returnval will not find it on this response type.
        VsanApi.VsanIscsiTarget[] tempRet = response.VsanVitGetIscsiTargetsResponse1;
        // The whole array goes to ToViewType, and the result is cast to the view array type, so
        // any per-element mapping is left to ToViewType. The cast throws InvalidCastException
        // unless the result is a VsanIscsiTarget array.
        return (VsanIscsiTarget[])ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitGetIscsiTargetsRequestType req = new VsanApi_650.VsanVitGetIscsiTargetsRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        VsanApi_650.VsanVitGetIscsiTargetsResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiTargets(new VsanApi_650.VsanVitGetIscsiTargetsRequest(req));
        // The VsanApi_650 array is read the same way, directly from the response member.
        VsanApi_650.VsanIscsiTarget[] tempRet = response.VsanVitGetIscsiTargetsResponse1;
        return (VsanIscsiTarget[])ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public VsanIscsiTarget VsanVitGetIscsiTarget(ManagedObjectReference cluster, string targetAlias) {
      // Looks up one target by its alias string. Strings and ints go onto requests unchanged; only
      // references and spec objects pass through ToBindingType.
      if (IsVsanNamespace) {
        VsanApi.VsanVitGetIscsiTargetRequestType req = new VsanApi.VsanVitGetIscsiTargetRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        // The alias is assigned as given. How an unknown alias is reported is decided by the
        // service, and it reaches the caller as whatever the call returns or throws.
        req.targetAlias = targetAlias;
        VsanApi.VsanVitGetIscsiTargetResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiTarget(new VsanApi.VsanVitGetIscsiTargetRequest(req));
        // A single target comes back in the nested returnval shape, unlike the array returned by
        // VsanVitGetIscsiTargets.
        VsanApi.VsanIscsiTarget tempRet = response.VsanVitGetIscsiTargetResponse.returnval;
        return (VsanIscsiTarget)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitGetIscsiTargetRequestType req = new VsanApi_650.VsanVitGetIscsiTargetRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        VsanApi_650.VsanVitGetIscsiTargetResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiTarget(new VsanApi_650.VsanVitGetIscsiTargetRequest(req));
        VsanApi_650.VsanIscsiTarget tempRet = response.VsanVitGetIscsiTargetResponse.returnval;
        return (VsanIscsiTarget)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public ManagedObjectReference VsanVitAddIscsiTarget(ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec) {
      // Creates a target. The spec is a view-side object, so it is converted by ToBindingType and
      // cast to the matching binding spec type before it is placed on the request.
      if (IsVsanNamespace) {
        VsanApi.VsanVitAddIscsiTargetRequestType req = new VsanApi.VsanVitAddIscsiTargetRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        // The spec cast is specific to the branch. A spec converted here must become a VsanApi
        // spec, and the other branch needs a VsanApi_650 spec.
        req.targetSpec = (VsanApi.VsanIscsiTargetSpec)ToBindingType(targetSpec);
        VsanApi.VsanVitAddIscsiTargetResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiTarget(new VsanApi.VsanVitAddIscsiTargetRequest(req));
        VsanApi.ManagedObjectReference tempRet = response.VsanVitAddIscsiTargetResponse.returnval;
        // The service answers with a managed object reference, which is converted back to the
        // view-side ManagedObjectReference. Which object it refers to is set by the service, not
        // by this code.
        return (ManagedObjectReference)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitAddIscsiTargetRequestType req = new VsanApi_650.VsanVitAddIscsiTargetRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        // VsanApi_650 has its own VsanIscsiTargetSpec type, so the same view spec is cast to a
        // different binding type in this branch.
        req.targetSpec = (VsanApi_650.VsanIscsiTargetSpec)ToBindingType(targetSpec);
        VsanApi_650.VsanVitAddIscsiTargetResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiTarget(new VsanApi_650.VsanVitAddIscsiTargetRequest(req));
        VsanApi_650.ManagedObjectReference tempRet = response.VsanVitAddIscsiTargetResponse.returnval;
        return (ManagedObjectReference)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public ManagedObjectReference VsanVitEditIscsiTarget(ManagedObjectReference cluster, VsanIscsiTargetSpec targetSpec) {
      // Same request shape as VsanVitAddIscsiTarget: cluster plus a converted spec, sent to the
      // edit operation. No separate alias argument is passed, so the spec is the only per-target
      // input.
      if (IsVsanNamespace) {
        VsanApi.VsanVitEditIscsiTargetRequestType req = new VsanApi.VsanVitEditIscsiTargetRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetSpec = (VsanApi.VsanIscsiTargetSpec)ToBindingType(targetSpec);
        VsanApi.VsanVitEditIscsiTargetResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitEditIscsiTarget(new VsanApi.VsanVitEditIscsiTargetRequest(req));
        VsanApi.ManagedObjectReference tempRet = response.VsanVitEditIscsiTargetResponse.returnval;
        // Like add, edit returns a converted reference from the service rather than void.
        return (ManagedObjectReference)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitEditIscsiTargetRequestType req = new VsanApi_650.VsanVitEditIscsiTargetRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetSpec = (VsanApi_650.VsanIscsiTargetSpec)ToBindingType(targetSpec);
        VsanApi_650.VsanVitEditIscsiTargetResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitEditIscsiTarget(new VsanApi_650.VsanVitEditIscsiTargetRequest(req));
        VsanApi_650.ManagedObjectReference tempRet = response.VsanVitEditIscsiTargetResponse.returnval;
        return (ManagedObjectReference)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public ManagedObjectReference VsanVitRemoveIscsiTarget(ManagedObjectReference cluster, string targetAlias) {
      // Names the target only by alias, as VsanVitGetIscsiTarget does. Like add and edit, it
      // returns a reference from the service.
      if (IsVsanNamespace) {
        VsanApi.VsanVitRemoveIscsiTargetRequestType req = new VsanApi.VsanVitRemoveIscsiTargetRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        VsanApi.VsanVitRemoveIscsiTargetResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiTarget(new VsanApi.VsanVitRemoveIscsiTargetRequest(req));
        VsanApi.ManagedObjectReference tempRet = response.VsanVitRemoveIscsiTargetResponse.returnval;
        // The returned reference is mapped by the same ToViewType path as in the add and edit
        // methods.
        return (ManagedObjectReference)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitRemoveIscsiTargetRequestType req = new VsanApi_650.VsanVitRemoveIscsiTargetRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        VsanApi_650.VsanVitRemoveIscsiTargetResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiTarget(new VsanApi_650.VsanVitRemoveIscsiTargetRequest(req));
        VsanApi_650.ManagedObjectReference tempRet = response.VsanVitRemoveIscsiTargetResponse.returnval;
        return (ManagedObjectReference)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public VsanIscsiLUN[] VsanVitGetIscsiLUNs(ManagedObjectReference cluster, string[] targetAliases) {
      // Requests LUNs for a list of target aliases. The string array is assigned without
      // conversion, and what an empty or null array selects is left to the service.
      if (IsVsanNamespace) {
        VsanApi.VsanVitGetIscsiLUNsRequestType req = new VsanApi.VsanVitGetIscsiLUNsRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetAliases = targetAliases;
        VsanApi.VsanVitGetIscsiLUNsResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiLUNs(new VsanApi.VsanVitGetIscsiLUNsRequest(req));
        // The result uses the array shape seen in VsanVitGetIscsiTargets: the array is read
        // straight from the response member and mapped as a whole.
        VsanApi.VsanIscsiLUN[] tempRet = response.VsanVitGetIscsiLUNsResponse1;
        return (VsanIscsiLUN[])ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitGetIscsiLUNsRequestType req = new VsanApi_650.VsanVitGetIscsiLUNsRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAliases = targetAliases;
        VsanApi_650.VsanVitGetIscsiLUNsResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiLUNs(new VsanApi_650.VsanVitGetIscsiLUNsRequest(req));
        VsanApi_650.VsanIscsiLUN[] tempRet = response.VsanVitGetIscsiLUNsResponse1;
        // The VsanApi_650 array is cast to the same view array type, VsanIscsiLUN[], as in the
        // other branch.
        return (VsanIscsiLUN[])ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public VsanIscsiLUN VsanVitGetIscsiLUN(ManagedObjectReference cluster, string targetAlias, int lunId) {
      // A single LUN is addressed by the pair of target alias and integer lunId. Both values go
      // onto the request as given.
      if (IsVsanNamespace) {
        VsanApi.VsanVitGetIscsiLUNRequestType req = new VsanApi.VsanVitGetIscsiLUNRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        // lunId is a plain int, so no range check or conversion happens here. Any value, including
        // zero or a negative number, is sent as is.
        req.lunId = lunId;
        VsanApi.VsanVitGetIscsiLUNResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiLUN(new VsanApi.VsanVitGetIscsiLUNRequest(req));
        VsanApi.VsanIscsiLUN tempRet = response.VsanVitGetIscsiLUNResponse.returnval;
        // The single LUN comes back through the nested returnval shape and is mapped to the
        // view-side VsanIscsiLUN.
        return (VsanIscsiLUN)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitGetIscsiLUNRequestType req = new VsanApi_650.VsanVitGetIscsiLUNRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        req.lunId = lunId;
        VsanApi_650.VsanVitGetIscsiLUNResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiLUN(new VsanApi_650.VsanVitGetIscsiLUNRequest(req));
        VsanApi_650.VsanIscsiLUN tempRet = response.VsanVitGetIscsiLUNResponse.returnval;
        return (VsanIscsiLUN)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public ManagedObjectReference VsanVitAddIscsiLUN(ManagedObjectReference cluster, string targetAlias, VsanIscsiLUNSpec lunSpec) {
      // Adds a LUN under a target. It combines all three kinds of argument: a converted cluster
      // reference, a raw alias string and a spec converted through ToBindingType.
      if (IsVsanNamespace) {
        VsanApi.VsanVitAddIscsiLUNRequestType req = new VsanApi.VsanVitAddIscsiLUNRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        // The LUN spec uses its own binding type, VsanIscsiLUNSpec. It is distinct from the target
        // spec used by the target add and edit calls.
        req.lunSpec = (VsanApi.VsanIscsiLUNSpec)ToBindingType(lunSpec);
        VsanApi.VsanVitAddIscsiLUNResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiLUN(new VsanApi.VsanVitAddIscsiLUNRequest(req));
        VsanApi.ManagedObjectReference tempRet = response.VsanVitAddIscsiLUNResponse.returnval;
        // Returns the service's reference, converted to the view type, as the target add does.
        return (ManagedObjectReference)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitAddIscsiLUNRequestType req = new VsanApi_650.VsanVitAddIscsiLUNRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        req.lunSpec = (VsanApi_650.VsanIscsiLUNSpec)ToBindingType(lunSpec);
        VsanApi_650.VsanVitAddIscsiLUNResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiLUN(new VsanApi_650.VsanVitAddIscsiLUNRequest(req));
        VsanApi_650.ManagedObjectReference tempRet = response.VsanVitAddIscsiLUNResponse.returnval;
        return (ManagedObjectReference)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public ManagedObjectReference VsanVitEditIscsiLUN(ManagedObjectReference cluster, string targetAlias, VsanIscsiLUNSpec lunSpec) {
      // Mirrors VsanVitAddIscsiLUN field for field. Only the request type and the service
      // operation invoked differ.
      if (IsVsanNamespace) {
        VsanApi.VsanVitEditIscsiLUNRequestType req = new VsanApi.VsanVitEditIscsiLUNRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        req.lunSpec = (VsanApi.VsanIscsiLUNSpec)ToBindingType(lunSpec);
        VsanApi.VsanVitEditIscsiLUNResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitEditIscsiLUN(new VsanApi.VsanVitEditIscsiLUNRequest(req));
        VsanApi.ManagedObjectReference tempRet = response.VsanVitEditIscsiLUNResponse.returnval;
        // The result is handled exactly as in VsanVitAddIscsiLUN.
        return (ManagedObjectReference)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitEditIscsiLUNRequestType req = new VsanApi_650.VsanVitEditIscsiLUNRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        req.lunSpec = (VsanApi_650.VsanIscsiLUNSpec)ToBindingType(lunSpec);
        VsanApi_650.VsanVitEditIscsiLUNResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitEditIscsiLUN(new VsanApi_650.VsanVitEditIscsiLUNRequest(req));
        VsanApi_650.ManagedObjectReference tempRet = response.VsanVitEditIscsiLUNResponse.returnval;
        return (ManagedObjectReference)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public ManagedObjectReference VsanVitRemoveIscsiLUN(ManagedObjectReference cluster, string targetAlias, int lunId) {
      // Removes a LUN addressed the same way as in VsanVitGetIscsiLUN, by alias plus lunId. It
      // returns a converted reference from the service.
      if (IsVsanNamespace) {
        VsanApi.VsanVitRemoveIscsiLUNRequestType req = new VsanApi.VsanVitRemoveIscsiLUNRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        req.lunId = lunId;
        VsanApi.VsanVitRemoveIscsiLUNResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiLUN(new VsanApi.VsanVitRemoveIscsiLUNRequest(req));
        VsanApi.ManagedObjectReference tempRet = response.VsanVitRemoveIscsiLUNResponse.returnval;
        return (ManagedObjectReference)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitRemoveIscsiLUNRequestType req = new VsanApi_650.VsanVitRemoveIscsiLUNRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        // lunId passes through unchanged in this branch too, so both branches send the same
        // integer.
        req.lunId = lunId;
        VsanApi_650.VsanVitRemoveIscsiLUNResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiLUN(new VsanApi_650.VsanVitRemoveIscsiLUNRequest(req));
        VsanApi_650.ManagedObjectReference tempRet = response.VsanVitRemoveIscsiLUNResponse.returnval;
        return (ManagedObjectReference)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public void VsanVitAddIscsiInitiatorsToTarget(ManagedObjectReference cluster, string targetAlias, string[] initiatorNames) {
      // Void operations still build and send the full request. The response is assigned but never
      // read, so with no return value a failure can reach the caller only as an exception from the
      // call.
      if (IsVsanNamespace) {
        VsanApi.VsanVitAddIscsiInitiatorsToTargetRequestType req = new VsanApi.VsanVitAddIscsiInitiatorsToTargetRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        // initiatorNames is passed as a raw string array. Its content and any handling of
        // duplicates are left to the service.
        req.initiatorNames = initiatorNames;
        VsanApi.VsanVitAddIscsiInitiatorsToTargetResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiInitiatorsToTarget(new VsanApi.VsanVitAddIscsiInitiatorsToTargetRequest(req));
      }
      else {
        VsanApi_650.VsanVitAddIscsiInitiatorsToTargetRequestType req = new VsanApi_650.VsanVitAddIscsiInitiatorsToTargetRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        req.initiatorNames = initiatorNames;
        VsanApi_650.VsanVitAddIscsiInitiatorsToTargetResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiInitiatorsToTarget(new VsanApi_650.VsanVitAddIscsiInitiatorsToTargetRequest(req));
      }
    }
    //--------------------------------------------------------------------------
    public void VsanVitRemoveIscsiInitiatorsFromTarget(ManagedObjectReference cluster, string targetAlias, string[] initiatorNames) {
      // Takes the same arguments as VsanVitAddIscsiInitiatorsToTarget and differs only in the
      // operation invoked. Nothing is returned.
      if (IsVsanNamespace) {
        VsanApi.VsanVitRemoveIscsiInitiatorsFromTargetRequestType req = new VsanApi.VsanVitRemoveIscsiInitiatorsFromTargetRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        req.initiatorNames = initiatorNames;
        VsanApi.VsanVitRemoveIscsiInitiatorsFromTargetResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiInitiatorsFromTarget(new VsanApi.VsanVitRemoveIscsiInitiatorsFromTargetRequest(req));
      }
      else {
        VsanApi_650.VsanVitRemoveIscsiInitiatorsFromTargetRequestType req = new VsanApi_650.VsanVitRemoveIscsiInitiatorsFromTargetRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.targetAlias = targetAlias;
        req.initiatorNames = initiatorNames;
        VsanApi_650.VsanVitRemoveIscsiInitiatorsFromTargetResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiInitiatorsFromTarget(new VsanApi_650.VsanVitRemoveIscsiInitiatorsFromTargetRequest(req));
      }
    }
    //--------------------------------------------------------------------------
    public VsanIscsiInitiatorGroup[] VsanVitGetIscsiInitiatorGroups(ManagedObjectReference cluster) {
      // Lists the cluster's initiator groups. It uses the array response shape, so there is no
      // returnval level to unwrap.
      if (IsVsanNamespace) {
        VsanApi.VsanVitGetIscsiInitiatorGroupsRequestType req = new VsanApi.VsanVitGetIscsiInitiatorGroupsRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        VsanApi.VsanVitGetIscsiInitiatorGroupsResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiInitiatorGroups(new VsanApi.VsanVitGetIscsiInitiatorGroupsRequest(req));
        VsanApi.VsanIscsiInitiatorGroup[] tempRet = response.VsanVitGetIscsiInitiatorGroupsResponse1;
        // The group array is mapped as a whole by ToViewType and cast to the view-side
        // VsanIscsiInitiatorGroup array.
        return (VsanIscsiInitiatorGroup[])ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitGetIscsiInitiatorGroupsRequestType req = new VsanApi_650.VsanVitGetIscsiInitiatorGroupsRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        VsanApi_650.VsanVitGetIscsiInitiatorGroupsResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiInitiatorGroups(new VsanApi_650.VsanVitGetIscsiInitiatorGroupsRequest(req));
        VsanApi_650.VsanIscsiInitiatorGroup[] tempRet = response.VsanVitGetIscsiInitiatorGroupsResponse1;
        return (VsanIscsiInitiatorGroup[])ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public VsanIscsiInitiatorGroup VsanVitGetIscsiInitiatorGroup(ManagedObjectReference cluster, string initiatorGroupName) {
      // Fetches one group by name. It uses the nested returnval shape used by the other
      // single-item getters.
      if (IsVsanNamespace) {
        VsanApi.VsanVitGetIscsiInitiatorGroupRequestType req = new VsanApi.VsanVitGetIscsiInitiatorGroupRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        VsanApi.VsanVitGetIscsiInitiatorGroupResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiInitiatorGroup(new VsanApi.VsanVitGetIscsiInitiatorGroupRequest(req));
        VsanApi.VsanIscsiInitiatorGroup tempRet = response.VsanVitGetIscsiInitiatorGroupResponse.returnval;
        return (VsanIscsiInitiatorGroup)ToViewType(tempRet);
      }
      else {
        VsanApi_650.VsanVitGetIscsiInitiatorGroupRequestType req = new VsanApi_650.VsanVitGetIscsiInitiatorGroupRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        VsanApi_650.VsanVitGetIscsiInitiatorGroupResponse1 response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitGetIscsiInitiatorGroup(new VsanApi_650.VsanVitGetIscsiInitiatorGroupRequest(req));
        VsanApi_650.VsanIscsiInitiatorGroup tempRet = response.VsanVitGetIscsiInitiatorGroupResponse.returnval;
        return (VsanIscsiInitiatorGroup)ToViewType(tempRet);
      }
    }
    //--------------------------------------------------------------------------
    public void VsanVitAddIscsiInitiatorGroup(ManagedObjectReference cluster, string initiatorGroupName) {
      // Creates a group from its name alone. The methods that add or remove initiators or targets
      // refer to a group by this same name string.
      if (IsVsanNamespace) {
        VsanApi.VsanVitAddIscsiInitiatorGroupRequestType req = new VsanApi.VsanVitAddIscsiInitiatorGroupRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        VsanApi.VsanVitAddIscsiInitiatorGroupResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiInitiatorGroup(new VsanApi.VsanVitAddIscsiInitiatorGroupRequest(req));
      }
      else {
        VsanApi_650.VsanVitAddIscsiInitiatorGroupRequestType req = new VsanApi_650.VsanVitAddIscsiInitiatorGroupRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        VsanApi_650.VsanVitAddIscsiInitiatorGroupResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiInitiatorGroup(new VsanApi_650.VsanVitAddIscsiInitiatorGroupRequest(req));
      }
    }
    //--------------------------------------------------------------------------
    public void VsanVitRemoveIscsiInitiatorGroup(ManagedObjectReference cluster, string initiatorGroupName) {
      // Removes a group by name. Like the other void calls, it reports nothing back unless the
      // call throws.
      if (IsVsanNamespace) {
        VsanApi.VsanVitRemoveIscsiInitiatorGroupRequestType req = new VsanApi.VsanVitRemoveIscsiInitiatorGroupRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        VsanApi.VsanVitRemoveIscsiInitiatorGroupResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiInitiatorGroup(new VsanApi.VsanVitRemoveIscsiInitiatorGroupRequest(req));
      }
      else {
        VsanApi_650.VsanVitRemoveIscsiInitiatorGroupRequestType req = new VsanApi_650.VsanVitRemoveIscsiInitiatorGroupRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        VsanApi_650.VsanVitRemoveIscsiInitiatorGroupResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiInitiatorGroup(new VsanApi_650.VsanVitRemoveIscsiInitiatorGroupRequest(req));
      }
    }
    //--------------------------------------------------------------------------
    public void VsanVitAddIscsiInitiatorsToGroup(ManagedObjectReference cluster, string initiatorGroupName, string[] initiatorNames) {
      // Adds a batch of initiator names to a named group. Both values are plain strings, so
      // neither passes through ToBindingType.
      if (IsVsanNamespace) {
        VsanApi.VsanVitAddIscsiInitiatorsToGroupRequestType req = new VsanApi.VsanVitAddIscsiInitiatorsToGroupRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        req.initiatorNames = initiatorNames;
        VsanApi.VsanVitAddIscsiInitiatorsToGroupResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiInitiatorsToGroup(new VsanApi.VsanVitAddIscsiInitiatorsToGroupRequest(req));
      }
      else {
        VsanApi_650.VsanVitAddIscsiInitiatorsToGroupRequestType req = new VsanApi_650.VsanVitAddIscsiInitiatorsToGroupRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        req.initiatorNames = initiatorNames;
        VsanApi_650.VsanVitAddIscsiInitiatorsToGroupResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiInitiatorsToGroup(new VsanApi_650.VsanVitAddIscsiInitiatorsToGroupRequest(req));
      }
    }
    //--------------------------------------------------------------------------
    public void VsanVitRemoveIscsiInitiatorsFromGroup(ManagedObjectReference cluster, string initiatorGroupName, string[] initiatorNames) {
      // Removes a batch of initiator names from a named group. It takes the same arguments as
      // VsanVitAddIscsiInitiatorsToGroup.
      if (IsVsanNamespace) {
        VsanApi.VsanVitRemoveIscsiInitiatorsFromGroupRequestType req = new VsanApi.VsanVitRemoveIscsiInitiatorsFromGroupRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        req.initiatorNames = initiatorNames;
        VsanApi.VsanVitRemoveIscsiInitiatorsFromGroupResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiInitiatorsFromGroup(new VsanApi.VsanVitRemoveIscsiInitiatorsFromGroupRequest(req));
      }
      else {
        VsanApi_650.VsanVitRemoveIscsiInitiatorsFromGroupRequestType req = new VsanApi_650.VsanVitRemoveIscsiInitiatorsFromGroupRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        req.initiatorNames = initiatorNames;
        VsanApi_650.VsanVitRemoveIscsiInitiatorsFromGroupResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiInitiatorsFromGroup(new VsanApi_650.VsanVitRemoveIscsiInitiatorsFromGroupRequest(req));
      }
    }
    //--------------------------------------------------------------------------
    public void VsanVitAddIscsiTargetToGroup(ManagedObjectReference cluster, string initiatorGroupName, string targetAlias) {
      // Links a target to a group. The group name comes before the target alias, and both are
      // strings, so swapping them at a call site still compiles.
      if (IsVsanNamespace) {
        VsanApi.VsanVitAddIscsiTargetToGroupRequestType req = new VsanApi.VsanVitAddIscsiTargetToGroupRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        req.targetAlias = targetAlias;
        VsanApi.VsanVitAddIscsiTargetToGroupResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiTargetToGroup(new VsanApi.VsanVitAddIscsiTargetToGroupRequest(req));
      }
      else {
        VsanApi_650.VsanVitAddIscsiTargetToGroupRequestType req = new VsanApi_650.VsanVitAddIscsiTargetToGroupRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        req.targetAlias = targetAlias;
        VsanApi_650.VsanVitAddIscsiTargetToGroupResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitAddIscsiTargetToGroup(new VsanApi_650.VsanVitAddIscsiTargetToGroupRequest(req));
      }
    }
    //--------------------------------------------------------------------------
    public void VsanVitRemoveIscsiTargetFromGroup(ManagedObjectReference cluster, string initiatorGroupName, string targetAlias) {
      // Undoes VsanVitAddIscsiTargetToGroup and takes the same argument order: group name first,
      // then target alias.
      if (IsVsanNamespace) {
        VsanApi.VsanVitRemoveIscsiTargetFromGroupRequestType req = new VsanApi.VsanVitRemoveIscsiTargetFromGroupRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        req.targetAlias = targetAlias;
        VsanApi.VsanVitRemoveIscsiTargetFromGroupResponse response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiTargetFromGroup(new VsanApi.VsanVitRemoveIscsiTargetFromGroupRequest(req));
      }
      else {
        VsanApi_650.VsanVitRemoveIscsiTargetFromGroupRequestType req = new VsanApi_650.VsanVitRemoveIscsiTargetFromGroupRequestType();
        req._this = (VsanApi_650.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi_650.ManagedObjectReference)ToBindingType(cluster);
        req.initiatorGroupName = initiatorGroupName;
        req.targetAlias = targetAlias;
        VsanApi_650.VsanVitRemoveIscsiTargetFromGroupResponse response = ((VsanApi_650.VsanhealthPortType)ServiceProxy).VsanVitRemoveIscsiTargetFromGroup(new VsanApi_650.VsanVitRemoveIscsiTargetFromGroupRequest(req));
      }
    }
    //--------------------------------------------------------------------------
    public ManagedObjectReference VsanRemediateIscsiLunsRuntimeStatus(ManagedObjectReference cluster) {
      // Client.ApiVersion is compared by exact string equality against a fixed list before
      // IsVsanNamespace is consulted. A listed version therefore throws NotSupportedException even
      // when the namespace flag is true, and no request is sent. For example, "7.0.1" fails the
      // "8.0.0" and "7.0.2" tests, matches the third, and throws.
      if (Client.ApiVersion == "8.0.0") {
        // Resources.MethodNotSupported is used as a composite format string with the version as
        // its only argument, so the message names the version that was rejected.
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      else if (Client.ApiVersion == "7.0.2") {
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      else if (Client.ApiVersion == "7.0.1") {
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      else if (Client.ApiVersion == "7.0.0") {
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      else if (Client.ApiVersion == "6.7.1") {
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      else if (Client.ApiVersion == "6.7.0") {
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      else if (Client.ApiVersion == "6.6.1") {
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      else if (Client.ApiVersion == "6.6") {
        // Because the match is exact, a value such as "6.6.0" does not equal "6.6"; it falls
        // through to the namespace check.
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
      else if (IsVsanNamespace) {
        VsanApi.VsanRemediateIscsiLunsRuntimeStatusRequestType req = new VsanApi.VsanRemediateIscsiLunsRuntimeStatusRequestType();
        req._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
        req.cluster = (VsanApi.ManagedObjectReference)ToBindingType(cluster);
        VsanApi.VsanRemediateIscsiLunsRuntimeStatusResponse1 response = ((VsanApi.VsanhealthPortType)ServiceProxy).VsanRemediateIscsiLunsRuntimeStatus(new VsanApi.VsanRemediateIscsiLunsRuntimeStatusRequest(req));
        VsanApi.ManagedObjectReference tempRet = response.VsanRemediateIscsiLunsRuntimeStatusResponse.returnval;
        // The returned reference is mapped to the view type in the same way as in the other
        // methods that return a reference.
        return (ManagedObjectReference)ToViewType(tempRet);
      }
      else {
        // This operation has no VsanApi_650 branch. When IsVsanNamespace is false, the method
        // throws with the same message instead of calling the service.
        throw new NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }
    }
  }
}
