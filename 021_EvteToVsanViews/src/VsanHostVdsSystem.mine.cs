/*
 * Wraps one server-side managed object, whose reference the VsanView base holds as MoRef, and
 * exposes two calls on it. Each call builds a binding-layer request, converts view-typed arguments
 * with ToBindingType, sends the request through the base ServiceProxy cast to VsanhealthPortType,
 * and unwraps the reply. VsanMigrateVmsToVds returns the string from the reply unchanged.
 * VsanCompleteMigrateVmsToVds sends a job id and a new state and returns nothing. Both methods
 * throw NotSupportedException when IsVsanNamespace is false.
 */
namespace EvteTo.Vsan.Views {
    using System;
    using System.ServiceModel;
    using EvteTo.Vim;


    public class VsanHostVdsSystem : VsanView {
        public VsanHostVdsSystem(VsanClient vsanClient, ManagedObjectReference moRef) :
            base(vsanClient, moRef) {
        }

        /// <summary>
        /// Sends the migration request and returns the reply's returnval cast to string. timeoutSec
        /// is always sent, while revert is optional.
        /// </summary>
        public string VsanMigrateVmsToVds(VsanVmVdsMigrationSpec[] vmConfigSpecs, string vdsUuid, long timeoutSec, bool? revert)
        {
            if (IsVsanNamespace)
            {
                VsanApi.VsanMigrateVmsToVdsRequestType request = new VsanApi.VsanMigrateVmsToVdsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.vmConfigSpecs = (VsanApi.VsanVmVdsMigrationSpec[])ToBindingType(vmConfigSpecs);
                request.vdsUuid = vdsUuid;
                request.timeoutSec = timeoutSec;
                // A null revert leaves revertSpecified false, so the XML serializer leaves the
                // revert element out. For example, revert true sets both revert and
                // revertSpecified.
                if (revert != null) {
                    request.revert = (bool)revert;
                    request.revertSpecified = true;
                } else {
                    request.revertSpecified = false;
                }
                // The generated proxy takes a message wrapper around the request type and returns
                // a second wrapper, so the result is read through its VsanMigrateVmsToVdsResponse
                // member.
                VsanApi.VsanMigrateVmsToVdsResponse1 vsanMigrateVmsToVdsResponse = ((VsanApi.VsanhealthPortType)base.ServiceProxy).VsanMigrateVmsToVds(new VsanApi.VsanMigrateVmsToVdsRequest(request));
                string retVal = (string)vsanMigrateVmsToVdsResponse.VsanMigrateVmsToVdsResponse.returnval;
                return retVal;
            }
            else
            {
                // Thrown without any service call, with Client.ApiVersion placed in the message.
                throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
        }

        /// <summary>
        /// Nothing is read from the reply, so any failure shows up only as an exception from the
        /// proxy call.
        /// </summary>
        public void VsanCompleteMigrateVmsToVds(string jobId, string newState)
        {
            if (IsVsanNamespace)
            {
                VsanApi.VsanCompleteMigrateVmsToVdsRequestType request = new VsanApi.VsanCompleteMigrateVmsToVdsRequestType();
                request._this = (VsanApi.ManagedObjectReference)ToBindingType(MoRef);
                request.jobId = jobId;
                request.newState = newState;
                ((VsanApi.VsanhealthPortType)base.ServiceProxy).VsanCompleteMigrateVmsToVds(new VsanApi.VsanCompleteMigrateVmsToVdsRequest(request));
            }
            else
            {
                throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
            }
        }
    }
}
