/*
 * Exposes the VUM-related vSAN health calls of one managed object: reading the VUM configuration,
 * fetching an ISO depot cookie, updating host firmware and uploading a release database. Each
 * method first refuses certain exact API version strings. Then, only with the VsanApi binding, it
 * builds a request whose _this is the converted MoRef, calls the health port proxy and converts
 * any returned object to the view type. Otherwise it throws NotSupportedException with the
 * client's version.
 */
namespace EvteTo.Vsan.Views {
	using System;
	using VsanVapi   = VsanApi;
	using VsanVdsVapi= VsanApi;
	using Vsan65Api  = VsanApi_650;
	using EvteTo.VimAutomation.Common.Types.V1;
	using EvteTo.VimAutomation.Common.Util10;

	/// <summary>
	/// Uses the VsanView client, so ApiVersion and IsVsanNamespace are read from that client on
	/// every call.
	/// </summary>
	public class VsanVumSystem : VsanView
	{
		/// <summary>
		/// Only stores the client and reference; no service call happens here.
		/// </summary>
		public VsanVumSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
			: base(vsanClient, moRef)
		{
		}

		/// <summary>
		/// Get VUM config
		/// </summary>
		public VsanVumSystemConfig GetVsanVumConfig()
		{
			// Exact string match, so only "6.6" is refused here, while "6.6.1" or "6.7.0" go on to
			// the namespace check.
			if (Client.ApiVersion == "6.6") {
				throw new NotSupportedException(
					String.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			// Without the VsanApi binding, control falls through to the final throw.
			if (IsVsanNamespace) {
				var req = new VsanVapi.GetVsanVumConfigRequestType();
				req._this = (VsanVapi.ManagedObjectReference)ToBindingType(MoRef);
				var resp = ((VsanVapi.VsanhealthPortType)ServiceProxy)
					.GetVsanVumConfig(new VsanVapi.GetVsanVumConfigRequest(req))
					.GetVsanVumConfigResponse.returnval;
				return (VsanVumSystemConfig) ToViewType(resp);
			}
			throw new NotSupportedException(
				String.Format(Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Obtains a cookie to download from Evteto isoDepot
		/// </summary>
		/// <param name="username">isoDepot username</param>
		/// <param name="password">isoDepot password</param>
		public void FetchIsoDepotCookie(System.String username, System.String password)
		{
			if (Client.ApiVersion == "6.6") {
				throw new NotSupportedException(
					String.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (IsVsanNamespace) {
				var req = new VsanVapi.FetchIsoDepotCookieRequestType();
				req._this = (VsanVapi.ManagedObjectReference)ToBindingType(MoRef);
				// Username and password go into the request as plain strings, with no conversion.
				req.username = username;
				req.password = password;
				((VsanVapi.VsanhealthPortType)ServiceProxy)
					.FetchIsoDepotCookie(new VsanVapi.FetchIsoDepotCookieRequest(req));
				// The reply is discarded, so success is only the absence of an exception from the
				// proxy call.
				return;
			}
			throw new NotSupportedException(
				String.Format(Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Reconfigure host storage controller firmware using ISO
		/// </summary>
		/// <param name="host">vsan host object</param>
		public EvteTo.Vim.ManagedObjectReference VsanHostUpdateFirmware(EvteTo.Vim.ManagedObjectReference host)
		{
			// Three exact-version guards come before the namespace check, and "6.7.0", "6.6.1" and
			// "6.6" each throw; a string such as "6.7" matches none and continues.
			if (Client.ApiVersion == "6.7.0") {
				throw new NotSupportedException(
					String.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6.1") {
				throw new NotSupportedException(
					String.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6") {
				throw new NotSupportedException(
					String.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanHostUpdateFirmwareRequestType();
				req._this = (VsanVapi.ManagedObjectReference)ToBindingType(MoRef);
				req.host = (VsanVapi.ManagedObjectReference)ToBindingType(host);
				var resp = ((VsanVapi.VsanhealthPortType)ServiceProxy)
					.VsanHostUpdateFirmware(new VsanVapi.VsanHostUpdateFirmwareRequest(req))
					.VsanHostUpdateFirmwareResponse.returnval;
				// The returned reference is converted to the view's managed object reference type.
				return (EvteTo.Vim.ManagedObjectReference) ToViewType(resp);
			}
			throw new NotSupportedException(
				String.Format(Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Upload a release database to VUM
		/// </summary>
		/// <param name="db">Release database</param>
		public void VsanVcUploadReleaseDb(string db)
		{
			// Same three version guards as VsanHostUpdateFirmware, checked in the same order.
			if (Client.ApiVersion == "6.7.0") {
				throw new NotSupportedException(
					String.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6.1") {
				throw new NotSupportedException(
					String.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6") {
				throw new NotSupportedException(
					String.Format(Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanVcUploadReleaseDbRequestType();
				req._this = (VsanVapi.ManagedObjectReference)ToBindingType(MoRef);
				// The database is sent as the given string, unchanged.
				req.db = db;
				((VsanVapi.VsanhealthPortType)ServiceProxy)
					.VsanVcUploadReleaseDb(new VsanVapi.VsanVcUploadReleaseDbRequest(req));
				// The reply is not read, and any fault from the call propagates to the caller.
				return;
			}
			throw new NotSupportedException(
				String.Format(Resources.MethodNotSupported, Client.ApiVersion));
		}

	}
}
