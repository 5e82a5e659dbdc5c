/*
 * Wraps the cluster-level operations of one remote managed object. Each public method turns
 * view-layer arguments into a request message, sends it through the shared ServiceProxy and turns
 * the reply back into view types. Which path a call takes depends on two inherited values:
 * Client.ApiVersion, which is compared as exact strings to turn away versions that lack the
 * operation, and IsVsanNamespace, which picks between the VsanApi and VsanApi_650 bindings. Only
 * VsanClusterReconfig and VsanClusterGetConfig have a VsanApi_650 path; every other method throws
 * NotSupportedException when IsVsanNamespace is not true. Each method makes a single independent
 * request, so the methods need no call order among themselves.
 */
namespace EvteTo.Vsan.Views
{
   using System;
   
   
   /// <summary>
   /// <para>The VsanVcClusterConfigSystem managed object exposes VC specific cluster system API.</para>
   /// </summary>
   public class VsanVcClusterConfigSystem : VsanView
   {
      
      /// <summary>
      /// <para>For internal use.</para>
      /// </summary>
      public VsanVcClusterConfigSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef) : 
              base(vsanClient, moRef)
      {
      }
      
      /// <summary>
      /// <para>Reconfigure a cluster</para>
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanClusterReconfig(EvteTo.Vim.ManagedObjectReference cluster, VimVsanReconfigSpec vsanReconfigSpec)
      {
         // Chooses the binding set for the whole request. Any value other than true sends the call
         // to the VsanApi_650 branch rather than failing, so this method works under both
         // bindings. Request objects from the two namespaces are distinct types and cannot be
         // mixed within one call.
         if ((this.IsVsanNamespace == true))
         {
            // Builds the request body field by field. _this names the managed object the call runs
            // on, which is this view's MoRef, and cluster names the cluster to act on.
            VsanApi.VsanClusterReconfigRequestType VsanClusterReconfigRequestTypeValue = new VsanApi.VsanClusterReconfigRequestType();
            // ToBindingType turns the view-side reference into the wire type. The explicit cast
            // throws InvalidCastException if the conversion returns a type from the other binding
            // set, so the cast must match the branch.
            VsanClusterReconfigRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanClusterReconfigRequestTypeValue.cluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(cluster)));
            // The reconfigure spec passes through the same conversion as the references. The
            // spec's contents are not checked here; the remote side decides whether the spec is
            // acceptable.
            VsanClusterReconfigRequestTypeValue.vsanReconfigSpec = ((VsanApi.VimVsanReconfigSpec)(this.ToBindingType(vsanReconfigSpec)));
            // The body is wrapped in the request message type that the proxy's method signature
            // expects. The body alone cannot be passed.
            VsanApi.VsanClusterReconfigRequest VsanClusterReconfigRequestValue = new VsanApi.VsanClusterReconfigRequest(VsanClusterReconfigRequestTypeValue);
            // ServiceProxy is cast to the port type of the chosen binding before the remote call.
            // The reply is unwrapped in two steps: first the response wrapper, then its returnval
            // field, which holds a managed object reference returned by the remote side.
            VsanApi.ManagedObjectReference retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanClusterReconfig(VsanClusterReconfigRequestValue).VsanClusterReconfigResponse.returnval;
            // Converts the returned binding reference back into a view-side reference so callers
            // never see binding types.
            return ((EvteTo.Vim.ManagedObjectReference)(this.ToViewType(retVal)));
         }
         else
         {
            // Mirrors the VsanApi branch step for step, but every type comes from VsanApi_650. A
            // change to one branch has to be repeated here or the two binding paths will drift
            // apart.
            VsanApi_650.VsanClusterReconfigRequestType VsanClusterReconfigRequestTypeValue = new VsanApi_650.VsanClusterReconfigRequestType();
            VsanClusterReconfigRequestTypeValue._this = ((VsanApi_650.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanClusterReconfigRequestTypeValue.cluster = ((VsanApi_650.ManagedObjectReference)(this.ToBindingType(cluster)));
            VsanClusterReconfigRequestTypeValue.vsanReconfigSpec = ((VsanApi_650.VimVsanReconfigSpec)(this.ToBindingType(vsanReconfigSpec)));
            VsanApi_650.VsanClusterReconfigRequest VsanClusterReconfigRequestValue = new VsanApi_650.VsanClusterReconfigRequest(VsanClusterReconfigRequestTypeValue);
            // Same two-step unwrap as the other branch, using VsanApi_650's port type and response
            // wrapper.
            VsanApi_650.ManagedObjectReference retVal = ((VsanApi_650.VsanhealthPortType)(this.ServiceProxy)).VsanClusterReconfig(VsanClusterReconfigRequestValue).VsanClusterReconfigResponse.returnval;
            return ((EvteTo.Vim.ManagedObjectReference)(this.ToViewType(retVal)));
         }
      }
      
      /// <summary>
      /// <para>Query the VSAN configuration of cluster.</para>
      /// </summary>
      public VsanConfigInfoEx VsanClusterGetConfig(EvteTo.Vim.ManagedObjectReference cluster)
      {
         // Same binding choice as VsanClusterReconfig. Both namespaces are supported, so this read
         // works whatever IsVsanNamespace holds.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.VsanClusterGetConfigRequestType VsanClusterGetConfigRequestTypeValue = new VsanApi.VsanClusterGetConfigRequestType();
            VsanClusterGetConfigRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanClusterGetConfigRequestTypeValue.cluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(cluster)));
            VsanApi.VsanClusterGetConfigRequest VsanClusterGetConfigRequestValue = new VsanApi.VsanClusterGetConfigRequest(VsanClusterGetConfigRequestTypeValue);
            // The reply carries a VsanConfigInfoEx binding object in returnval. ToViewType turns
            // it into the view class of the same name, and the cast to that type fails if the
            // conversion yields anything else.
            VsanApi.VsanConfigInfoEx retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanClusterGetConfig(VsanClusterGetConfigRequestValue).VsanClusterGetConfigResponse.returnval;
            return ((VsanConfigInfoEx)(this.ToViewType(retVal)));
         }
         else
         {
            // VsanApi_650 path for the same query. It builds the request the same way, but without
            // a spec field, because only the cluster is sent.
            VsanApi_650.VsanClusterGetConfigRequestType VsanClusterGetConfigRequestTypeValue = new VsanApi_650.VsanClusterGetConfigRequestType();
            VsanClusterGetConfigRequestTypeValue._this = ((VsanApi_650.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanClusterGetConfigRequestTypeValue.cluster = ((VsanApi_650.ManagedObjectReference)(this.ToBindingType(cluster)));
            VsanApi_650.VsanClusterGetConfigRequest VsanClusterGetConfigRequestValue = new VsanApi_650.VsanClusterGetConfigRequest(VsanClusterGetConfigRequestTypeValue);
            VsanApi_650.VsanConfigInfoEx retVal = ((VsanApi_650.VsanhealthPortType)(this.ServiceProxy)).VsanClusterGetConfig(VsanClusterGetConfigRequestValue).VsanClusterGetConfigResponse.returnval;
            return ((VsanConfigInfoEx)(this.ToViewType(retVal)));
         }
      }
      
      /// <summary>
      /// <para>Rekey a VSAN encrypted cluster.</para>
      /// </summary>
      public EvteTo.Vim.ManagedObjectReference VsanEncryptedClusterRekey_Task(EvteTo.Vim.ManagedObjectReference encryptedCluster, System.Nullable<bool> deepRekey, System.Nullable<bool> allowReducedRedundancy)
      {
         // Rekey is offered only on the VsanApi binding. When IsVsanNamespace is not true, the
         // call goes straight to the NotSupportedException below without reaching the remote side.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.VsanEncryptedClusterRekeyRequestType VsanEncryptedClusterRekeyRequestTypeValue = new VsanApi.VsanEncryptedClusterRekeyRequestType();
            VsanEncryptedClusterRekeyRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanEncryptedClusterRekeyRequestTypeValue.encryptedCluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(encryptedCluster)));
            // The binding fields are plain bools, so a null argument becomes false here. The
            // paired Specified flag on the next line records whether the caller actually gave a
            // value, so an omitted flag can be told apart from an explicit false.
            VsanEncryptedClusterRekeyRequestTypeValue.deepRekey = deepRekey.GetValueOrDefault();
            // For example, deepRekey = null gives deepRekey false and deepRekeySpecified false,
            // while deepRekey = false gives false and true.
            VsanEncryptedClusterRekeyRequestTypeValue.deepRekeySpecified = deepRekey.HasValue;
            // allowReducedRedundancy follows the same null-to-false and Specified pattern as
            // deepRekey.
            VsanEncryptedClusterRekeyRequestTypeValue.allowReducedRedundancy = allowReducedRedundancy.GetValueOrDefault();
            VsanEncryptedClusterRekeyRequestTypeValue.allowReducedRedundancySpecified = allowReducedRedundancy.HasValue;
            VsanApi.VsanEncryptedClusterRekey_TaskRequest VsanEncryptedClusterRekey_TaskRequestValue = new VsanApi.VsanEncryptedClusterRekey_TaskRequest(VsanEncryptedClusterRekeyRequestTypeValue);
            // The response's returnval is a managed object reference. It is converted to the view
            // type like any other reference, and nothing here waits on what that reference points
            // to.
            VsanApi.ManagedObjectReference retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanEncryptedClusterRekey_Task(VsanEncryptedClusterRekey_TaskRequestValue).VsanEncryptedClusterRekey_TaskResponse.returnval;
            return ((EvteTo.Vim.ManagedObjectReference)(this.ToViewType(retVal)));
         }
         else
         {
            // The message comes from the MethodNotSupported resource format, filled with the
            // client's ApiVersion string.
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// <para>Returns the runtime stats of cluster.</para>
      /// </summary>
      public VsanRuntimeStatsHostMap[] VsanClusterGetRuntimeStats(EvteTo.Vim.ManagedObjectReference cluster, string[] stats)
      {
         // Runtime stats have no VsanApi_650 path. Outside the VsanApi namespace the method throws
         // instead of calling the remote side.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.VsanClusterGetRuntimeStatsRequestType VsanClusterGetRuntimeStatsRequestTypeValue = new VsanApi.VsanClusterGetRuntimeStatsRequestType();
            VsanClusterGetRuntimeStatsRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanClusterGetRuntimeStatsRequestTypeValue.cluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(cluster)));
            // stats is a plain string array, so it is assigned as-is without ToBindingType. A null
            // or empty array is passed through unchanged, and the remote side decides what it
            // means.
            VsanClusterGetRuntimeStatsRequestTypeValue.stats = stats;
            VsanApi.VsanClusterGetRuntimeStatsRequest VsanClusterGetRuntimeStatsRequestValue = new VsanApi.VsanClusterGetRuntimeStatsRequest(VsanClusterGetRuntimeStatsRequestTypeValue);
            // Methods that return arrays read a response property suffixed "1" instead of going
            // through a wrapper's returnval. That property holds the VsanRuntimeStatsHostMap array
            // directly.
            VsanApi.VsanRuntimeStatsHostMap[] retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanClusterGetRuntimeStats(VsanClusterGetRuntimeStatsRequestValue).VsanClusterGetRuntimeStatsResponse1;
            // The whole array is converted in one ToViewType call and cast to the view array type.
            return ((VsanRuntimeStatsHostMap[])(this.ToViewType(retVal)));
         }
         else
         {
            // Same NotSupportedException as the version checks, so callers cannot tell a binding
            // mismatch from a rejected version by exception type.
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// <para>Queries VM DRS stats for a given VM list. The stats returned here is Currently in use. This does NOT return the stats for migration or power on.</para>
      /// </summary>
      public VsanHostDrsStats[] VsanQueryClusterDrsStats(EvteTo.Vim.ManagedObjectReference cluster, EvteTo.Vim.ManagedObjectReference[] vms)
      {
         // Rejects listed API versions by exact string equality before looking at the binding. For
         // example, ApiVersion "6.6.1" fails this test, matches the next one and throws. A string
         // not in the list, such as "6.5", passes all three checks and goes on to the
         // IsVsanNamespace test.
         if ((this.Client.ApiVersion == "6.7.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         // Only after the version filter does the binding decide. A version that passed the filter
         // still throws when IsVsanNamespace is not true.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.VsanQueryClusterDrsStatsRequestType VsanQueryClusterDrsStatsRequestTypeValue = new VsanApi.VsanQueryClusterDrsStatsRequestType();
            VsanQueryClusterDrsStatsRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanQueryClusterDrsStatsRequestTypeValue.cluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(cluster)));
            // vms is converted as a whole array. The cast expects ToBindingType to return a
            // VsanApi.ManagedObjectReference array for an array input.
            VsanQueryClusterDrsStatsRequestTypeValue.vms = ((VsanApi.ManagedObjectReference[])(this.ToBindingType(vms)));
            VsanApi.VsanQueryClusterDrsStatsRequest VsanQueryClusterDrsStatsRequestValue = new VsanApi.VsanQueryClusterDrsStatsRequest(VsanQueryClusterDrsStatsRequestTypeValue);
            // The array reply is read directly from VsanQueryClusterDrsStatsResponse1, not from a
            // returnval field.
            VsanApi.VsanHostDrsStats[] retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanQueryClusterDrsStats(VsanQueryClusterDrsStatsRequestValue).VsanQueryClusterDrsStatsResponse1;
            return ((VsanHostDrsStats[])(this.ToViewType(retVal)));
         }
         else
         {
            // Reached for any version string not rejected above when the binding is not VsanApi.
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// <para>Validate storage and cluster configuration and predict whether it is compatible to new storage type with a given reconfig specification</para>
      /// </summary>
      public EvteTo.Vim.ClusterComputeResourceValidationResultBase[] VsanValidateConfigSpec(EvteTo.Vim.ManagedObjectReference cluster, VimVsanReconfigSpec vsanReconfigSpec)
      {
         // Six exact-match rejections come before the binding test, from "7.0.1" down to "6.6".
         // Because the comparison is exact, "7.0.2" or "7.0.1a" would pass through. Any version
         // string not listed here must be rejected explicitly if the operation should be refused
         // for it.
         if ((this.Client.ApiVersion == "7.0.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         // Same binding gate as the other VsanApi-only methods.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.VsanValidateConfigSpecRequestType VsanValidateConfigSpecRequestTypeValue = new VsanApi.VsanValidateConfigSpecRequestType();
            VsanValidateConfigSpecRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanValidateConfigSpecRequestTypeValue.cluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(cluster)));
            // Uses the same VimVsanReconfigSpec type as VsanClusterReconfig, so the spec a caller
            // plans to apply can be checked here first without changing anything on that path.
            VsanValidateConfigSpecRequestTypeValue.vsanReconfigSpec = ((VsanApi.VimVsanReconfigSpec)(this.ToBindingType(vsanReconfigSpec)));
            VsanApi.VsanValidateConfigSpecRequest VsanValidateConfigSpecRequestValue = new VsanApi.VsanValidateConfigSpecRequest(VsanValidateConfigSpecRequestTypeValue);
            // Returns a ClusterComputeResourceValidationResultBase array read directly from the
            // Response1 property. ToViewType then turns it into the matching view array.
            VsanApi.ClusterComputeResourceValidationResultBase[] retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanValidateConfigSpec(VsanValidateConfigSpecRequestValue).VsanValidateConfigSpecResponse1;
            return ((EvteTo.Vim.ClusterComputeResourceValidationResultBase[])(this.ToViewType(retVal)));
         }
         else
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// <para>Runs vSAN related health checks during vLCM flows such as pre-check on updates/upgrades, HQ</para>
      /// </summary>
      public VsanVcLifecycleCheckResult RunLifecycleCheck(EvteTo.Vim.ManagedObjectReference cluster, VsanVcLifecycleCheckSpec vsanLifecycleCheckSpec)
      {
         // The rejection list adds "7.0.2" to those used by VsanValidateConfigSpec, making seven
         // exact strings in all. For example, ApiVersion "8.0.0" matches none of them and goes on
         // to the namespace check.
         if ((this.Client.ApiVersion == "7.0.2"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         // Lifecycle checks exist only on the VsanApi binding.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.RunLifecycleCheckRequestType RunLifecycleCheckRequestTypeValue = new VsanApi.RunLifecycleCheckRequestType();
            RunLifecycleCheckRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            RunLifecycleCheckRequestTypeValue.cluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(cluster)));
            // The check spec is converted to VsanApi.VsanVcLifecycleCheckSpec. The cast fails if
            // ToBindingType does not produce that exact binding type.
            RunLifecycleCheckRequestTypeValue.vsanLifecycleCheckSpec = ((VsanApi.VsanVcLifecycleCheckSpec)(this.ToBindingType(vsanLifecycleCheckSpec)));
            VsanApi.RunLifecycleCheckRequest RunLifecycleCheckRequestValue = new VsanApi.RunLifecycleCheckRequest(RunLifecycleCheckRequestTypeValue);
            // A single result object comes back through returnval and is turned into the
            // VsanVcLifecycleCheckResult view type.
            VsanApi.VsanVcLifecycleCheckResult retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).RunLifecycleCheck(RunLifecycleCheckRequestValue).RunLifecycleCheckResponse.returnval;
            return ((VsanVcLifecycleCheckResult)(this.ToViewType(retVal)));
         }
         else
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// <para>Returns the claimed capacity of cluster.</para>
      /// </summary>
      public long VsanClusterGetClaimedCapacity(EvteTo.Vim.ManagedObjectReference cluster)
      {
         // Ten exact version strings are rejected, from "8.0.2" down to "6.6". For example,
         // "8.0.3" is not listed, so it gets past these checks.
         if ((this.Client.ApiVersion == "8.0.2"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.2"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         // Binding gate applied after the version filter.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.VsanClusterGetClaimedCapacityRequestType VsanClusterGetClaimedCapacityRequestTypeValue = new VsanApi.VsanClusterGetClaimedCapacityRequestType();
            VsanClusterGetClaimedCapacityRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanClusterGetClaimedCapacityRequestTypeValue.cluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(cluster)));
            VsanApi.VsanClusterGetClaimedCapacityRequest VsanClusterGetClaimedCapacityRequestValue = new VsanApi.VsanClusterGetClaimedCapacityRequest(VsanClusterGetClaimedCapacityRequestTypeValue);
            // The reply is a long in returnval. Since it is a primitive, the method returns it
            // without ToViewType.
            long retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanClusterGetClaimedCapacity(VsanClusterGetClaimedCapacityRequestValue).VsanClusterGetClaimedCapacityResponse.returnval;
            // No conversion or cast applies here, unlike the methods that return objects.
            return retVal;
         }
         else
         {
            // The long return type has no null case, so an unsupported binding can only be
            // reported by this exception.
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// <para>Provides the configuration limits information</para>
      /// </summary>
      public EvteTo.Vim.KeyAnyValue[] VsanGetConfigurationLimits()
      {
         // Twelve exact version strings are rejected, "9.0.0" through "6.6". A version outside the
         // list, such as "9.0.1", reaches the binding check. This method takes no cluster
         // argument, so its request carries only _this.
         if ((this.Client.ApiVersion == "9.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.3"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.2"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.2"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         // The binding is checked last, as in every version-filtered method here.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.VsanGetConfigurationLimitsRequestType VsanGetConfigurationLimitsRequestTypeValue = new VsanApi.VsanGetConfigurationLimitsRequestType();
            // _this is the only field set, because the operation queries the object this view is
            // bound to and has no other input.
            VsanGetConfigurationLimitsRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanApi.VsanGetConfigurationLimitsRequest VsanGetConfigurationLimitsRequestValue = new VsanApi.VsanGetConfigurationLimitsRequest(VsanGetConfigurationLimitsRequestTypeValue);
            // The KeyAnyValue array comes straight from the Response1 property and is converted to
            // the view array type on the next line.
            VsanApi.KeyAnyValue[] retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanGetConfigurationLimits(VsanGetConfigurationLimitsRequestValue).VsanGetConfigurationLimitsResponse1;
            return ((EvteTo.Vim.KeyAnyValue[])(this.ToViewType(retVal)));
         }
         else
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
      }
      
      /// <summary>
      /// <para>Returns information about the state of Auto-Policy RAID on the cluster</para>
      /// </summary>
      public VsanAutoRAIDInfo VsanGetClusterRAIDInfo(EvteTo.Vim.ManagedObjectReference cluster)
      {
         // Rejects the same twelve version strings as VsanGetConfigurationLimits, each by exact
         // equality, before the binding check.
         if ((this.Client.ApiVersion == "9.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.3"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.2"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "8.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.2"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "7.0.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.7.0"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6.1"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         if ((this.Client.ApiVersion == "6.6"))
         {
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
         // The remote call is reached only when ApiVersion matches none of the strings above and
         // IsVsanNamespace is true.
         if ((this.IsVsanNamespace == true))
         {
            VsanApi.VsanGetClusterRAIDInfoRequestType VsanGetClusterRAIDInfoRequestTypeValue = new VsanApi.VsanGetClusterRAIDInfoRequestType();
            VsanGetClusterRAIDInfoRequestTypeValue._this = ((VsanApi.ManagedObjectReference)(this.ToBindingType(this.MoRef)));
            VsanGetClusterRAIDInfoRequestTypeValue.cluster = ((VsanApi.ManagedObjectReference)(this.ToBindingType(cluster)));
            VsanApi.VsanGetClusterRAIDInfoRequest VsanGetClusterRAIDInfoRequestValue = new VsanApi.VsanGetClusterRAIDInfoRequest(VsanGetClusterRAIDInfoRequestTypeValue);
            // returnval holds a single VsanAutoRAIDInfo binding object. It is turned into the view
            // class of the same name, and the cast fails on any other result type.
            VsanApi.VsanAutoRAIDInfo retVal = ((VsanApi.VsanhealthPortType)(this.ServiceProxy)).VsanGetClusterRAIDInfo(VsanGetClusterRAIDInfoRequestValue).VsanGetClusterRAIDInfoResponse.returnval;
            return ((VsanAutoRAIDInfo)(this.ToViewType(retVal)));
         }
         else
         {
            // Same exception as the version rejections, raised when the binding is not VsanApi.
            throw new System.NotSupportedException(String.Format(Resources.MethodNotSupported, this.Client.ApiVersion));
         }
      }
   }
}
