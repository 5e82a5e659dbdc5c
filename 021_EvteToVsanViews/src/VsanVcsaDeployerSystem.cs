namespace EvteTo.Vsan.Views {
	using System;
	using VsanVapi   = VsanApi;
	using VsanVdsVapi= VsanApi;
	using Vsan65Api  = VsanApi_650;
	using Vsan65         = EvteTo.Vsan.Views;
	using EvteTo.VimAutomation.Common.Types.V1;
	using EvteTo.VimAutomation.Common.Util10;

	public class VsanVcsaDeployerSystem : VsanView
	{
		public VsanVcsaDeployerSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
			: base(vsanClient, moRef)
		{
		}

		/// <summary>
		/// Prepare VSAN for VCSA deployment.
		/// <para>Any failure on a NonStateChange entity issue is reported as server exception.</para>
		/// </summary>
		public string VsanPrepareVsanForVcsa(VsanPrepareVsanForVcsaSpec spec)
		{
			// Only the current binding namespace exposes this operation, so on the older API
			// binding the call falls through to NotSupportedException instead of being sent.
			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanPrepareVsanForVcsaRequestType();
				// The view-side reference must be converted into the binding assembly's type
				// before it can be serialized into the request.
				req._this = (VsanVapi.ManagedObjectReference) ToBindingType(MoRef);
				req.spec = (VsanVapi.VsanPrepareVsanForVcsaSpec) ToBindingType(spec);
				// The returned string comes straight from the response's returnval with no
				// conversion, since a string needs no view type.
				return ((VsanVapi.VsanhealthPortType) ServiceProxy)
					.VsanPrepareVsanForVcsa(new VsanVapi.VsanPrepareVsanForVcsaRequest(req))
					.VsanPrepareVsanForVcsaResponse.returnval;
			}
			// Reached only when the client uses the older binding namespace; the message is
			// formatted with the client's API version.
			throw new NotSupportedException(
				String.Format(Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Post deployment configuration for VCSA.
		/// </summary>
		public string VsanPostConfigForVcsa(VsanVcPostDeployConfigSpec spec)
		{
			// Same guard as the prepare call: the older binding has no post-config operation, so
			// the method throws rather than sending a request.
			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanPostConfigForVcsaRequestType();
				req._this = (VsanVapi.ManagedObjectReference) ToBindingType(MoRef);
				req.spec = (VsanVapi.VsanVcPostDeployConfigSpec) ToBindingType(spec);
				return ((VsanVapi.VsanhealthPortType) ServiceProxy)
					.VsanPostConfigForVcsa(new VsanVapi.VsanPostConfigForVcsaRequest(req))
					.VsanPostConfigForVcsaResponse.returnval;
			}
			throw new NotSupportedException(
				String.Format(Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Gets the details on VCSA vsan bootstrap tasks.
		/// </summary>
		/// <param name="taskId">
		/// Array of tasks to query or null to indicate get details for all tasks</param>
		public VsanVcsaDeploymentProgress[] VsanVcsaGetBootstrapProgress(string[] taskId)
		{
			// A null taskId is passed through unchanged; per the parameter doc, the server then
			// reports on all bootstrap tasks.
			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanVcsaGetBootstrapProgressRequestType();
				req._this = (VsanVapi.ManagedObjectReference) ToBindingType(MoRef);
				// Plain string arrays share one shape in both type sets, so they are assigned
				// without ToBindingType.
				req.taskId = taskId;
				var resp = ((VsanVapi.VsanhealthPortType) ServiceProxy)
					.VsanVcsaGetBootstrapProgress(new VsanVapi.VsanVcsaGetBootstrapProgressRequest(req))
					.VsanVcsaGetBootstrapProgressResponse1;
				// ToViewType maps the binding array onto view types; the cast assumes the
				// converter returns an array of the view type.
				return (VsanVcsaDeploymentProgress[]) ToViewType(resp);
			}
			throw new NotSupportedException(
				String.Format(Resources.MethodNotSupported, Client.ApiVersion));
		}

	}
}
