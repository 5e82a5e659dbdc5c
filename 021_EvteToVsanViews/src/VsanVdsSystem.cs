/*
 * Wraps the vSAN health service calls that plan, migrate and roll back moves of vSAN-connected
 * hosts and vmknics between a standard switch (VSS) and a distributed switch (VDS). Each full
 * method checks IsVsanNamespace, builds a VsanApi request whose _this is the converted MoRef,
 * converts object arguments with ToBindingType, calls the port-type proxy and maps object results
 * back with ToViewType. If the VsanApi binding is not in use, it throws NotSupportedException. The
 * shorter overloads fill the trailing vds and hosts arguments with null and delegate to the full
 * versions.
 */
namespace EvteTo.Vsan.Views {
	using System;
	using VsanVapi   = VsanApi;
	using VsanVdsVapi= VsanApi;
	using Vsan65Api  = VsanApi_650;
	using Vsan65         = EvteTo.Vsan.Views;
	using EvteTo.VimAutomation.Common.Types.V1;
	using EvteTo.VimAutomation.Common.Util10;

	/// <summary>
	/// Bound to one managed object; every call sends that MoRef as the request's _this.
	/// </summary>
	public class VsanVdsSystem : VsanView
	{
		/// <summary>
		/// Only stores the client and reference in the base class; nothing is contacted until a
		/// method is called.
		/// </summary>
		public VsanVdsSystem(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
			: base(vsanClient, moRef)
		{
		}

		/// <summary>
		/// Generates a VDS migration plan for VSS switch with vmknic/hosts
		/// connected to VSAN
		/// </summary>
		public VsanVdsMigrationPlan VsanVdsGetMigrationPlan(
				EvteTo.Vim.ManagedObjectReference cluster,
				System.String vswitchName,
				System.String vdsName,
				System.String[] vmnicDevices,
				EvteTo.Vim.ManagedObjectReference[] infraVm,
				EvteTo.Vim.ManagedObjectReference vds,
				EvteTo.Vim.ManagedObjectReference[] hosts) {

			// Only the VsanApi binding exposes this call; with the other binding control falls
			// through to the exception at the end.
			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanVdsGetMigrationPlanRequestType();
				// Managed object references and their arrays go through ToBindingType so they
				// match the binding assembly's types, while strings and string arrays are passed
				// as they are.
				req._this = (VsanVapi.ManagedObjectReference)ToBindingType(MoRef);
				req.cluster = (VsanVapi.ManagedObjectReference)ToBindingType(cluster);
				req.vswitchName = vswitchName;
				req.vdsName = vdsName;
				req.vmnicDevices = vmnicDevices;
				req.infraVm = (VsanVapi.ManagedObjectReference[])ToBindingType(infraVm);
				req.vds = (VsanVapi.ManagedObjectReference)ToBindingType(vds);
				req.hosts = (VsanVapi.ManagedObjectReference[])ToBindingType(hosts);
				// The proxy is cast to the health port type, and the reply wrapper is unwrapped
				// down to returnval.
				var resp = ((VsanVapi.VsanhealthPortType)ServiceProxy)
					.VsanVdsGetMigrationPlan(
						new VsanVapi.VsanVdsGetMigrationPlanRequest(req))
					.VsanVdsGetMigrationPlanResponse.returnval;
				// The binding plan is mapped back to the view's VsanVdsMigrationPlan before
				// returning.
				return (VsanVdsMigrationPlan
					) ToViewType(resp);
			}
			// Reached whenever IsVsanNamespace is false; the message is formatted with the
			// client's API version string.
			throw new NotSupportedException(string.Format(
				Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Migrates a VSS switch with vmknic/hosts connected to VSAN
		/// </summary>
		public EvteTo.Vim.ManagedObjectReference VsanVdsMigrateVss(
				EvteTo.Vim.ManagedObjectReference cluster,
				VsanVdsMigrationPlan migrationPlan,
				System.String vswitchName,
				System.String vdsName,
				System.String[] vmnicDevices,
				EvteTo.Vim.ManagedObjectReference[] infraVm,
				EvteTo.Vim.ManagedObjectReference vds,
				EvteTo.Vim.ManagedObjectReference[] hosts) {

			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanVdsMigrateVssRequestType();
				req._this = (VsanVapi.ManagedObjectReference)ToBindingType(MoRef);
				req.cluster = (VsanVapi.ManagedObjectReference)ToBindingType(cluster);
				// A plan, such as one VsanVdsGetMigrationPlan returns, has to be converted back to
				// its binding form before it can be sent.
				req.migrationPlan = (VsanVapi.VsanVdsMigrationPlan)ToBindingType(migrationPlan);
				req.vswitchName = vswitchName;
				req.vdsName = vdsName;
				req.vmnicDevices = vmnicDevices;
				req.infraVm = (VsanVapi.ManagedObjectReference[])ToBindingType(infraVm);
				req.vds = (VsanVapi.ManagedObjectReference)ToBindingType(vds);
				req.hosts = (VsanVapi.ManagedObjectReference[])ToBindingType(hosts);
				var resp = ((VsanVapi.VsanhealthPortType)ServiceProxy)
					.VsanVdsMigrateVss(
						new VsanVapi.VsanVdsMigrateVssRequest(req))
					.VsanVdsMigrateVssResponse.returnval;
				// The returned managed object reference is converted to the view's reference type.
				return (EvteTo.Vim.ManagedObjectReference
					) ToViewType(resp);
			}
			throw new NotSupportedException(string.Format(
				Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Migrates a VDS switch with vmknic/hosts connected to VSAN to VSS
		/// </summary>
		public EvteTo.Vim.ManagedObjectReference VsanVssMigrateVds(
				EvteTo.Vim.ManagedObjectReference cluster,
				EvteTo.Vim.ManagedObjectReference[] hosts,
				EvteTo.Vim.ManagedObjectReference vds,
				System.String vswitchName,
				System.String[] vmnicDevices,
				EvteTo.Vim.ManagedObjectReference[] infraVm) {

			// These version checks run before the namespace check, so a client reporting exactly
			// "6.6.1" or "6.6" is refused even with the VsanApi binding; the match is exact, so
			// "6.6.0" would pass on.
			if (Client.ApiVersion == "6.6.1") {
				throw new NotSupportedException(string.Format(
					Resources.MethodNotSupported, Client.ApiVersion));
			}
			if (Client.ApiVersion == "6.6") {
				throw new NotSupportedException(string.Format(
					Resources.MethodNotSupported, Client.ApiVersion));
			}
			// Unlike the migrate direction, this request carries no vdsName and no migration plan.
			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanVssMigrateVdsRequestType();
				req._this = (VsanVapi.ManagedObjectReference)ToBindingType(MoRef);
				req.cluster = (VsanVapi.ManagedObjectReference)ToBindingType(cluster);
				req.hosts = (VsanVapi.ManagedObjectReference[])ToBindingType(hosts);
				req.vds = (VsanVapi.ManagedObjectReference)ToBindingType(vds);
				req.vswitchName = vswitchName;
				req.vmnicDevices = vmnicDevices;
				req.infraVm = (VsanVapi.ManagedObjectReference[])ToBindingType(infraVm);
				var resp = ((VsanVapi.VsanhealthPortType)ServiceProxy)
					.VsanVssMigrateVds(
						new VsanVapi.VsanVssMigrateVdsRequest(req))
					.VsanVssMigrateVdsResponse.returnval;
				return (EvteTo.Vim.ManagedObjectReference
					) ToViewType(resp);
			}
			throw new NotSupportedException(string.Format(
				Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Rollback vds migration from vss switch with vmknic/hosts connected to VSAN
		/// </summary>
		public System.Boolean VsanRollbackVdsToVss(
				EvteTo.Vim.ManagedObjectReference task) {

			// Returns the Boolean returnval directly, since a primitive needs no view conversion.
			if (IsVsanNamespace) {
				var req = new VsanVapi.VsanRollbackVdsToVssRequestType();
				req._this = (VsanVapi.ManagedObjectReference)ToBindingType(MoRef);
				req.task = (VsanVapi.ManagedObjectReference)ToBindingType(task);
				return ((VsanVapi.VsanhealthPortType)ServiceProxy)
					.VsanRollbackVdsToVss(
						new VsanVapi.VsanRollbackVdsToVssRequest(req))
					.VsanRollbackVdsToVssResponse.returnval;
			}
			// Thrown when the VsanApi binding is not in use.
			throw new NotSupportedException(string.Format(
				Resources.MethodNotSupported, Client.ApiVersion));
		}

		/// <summary>
		/// Convenience overload that passes null for vds and hosts to the seven-argument version,
		/// so it inherits that method's namespace check and exception.
		/// </summary>
		public VsanVdsMigrationPlan VsanVdsGetMigrationPlan(
				EvteTo.Vim.ManagedObjectReference cluster,
				System.String vswitchName,
				System.String vdsName,
				System.String[] vmnicDevices,
				EvteTo.Vim.ManagedObjectReference[] infraVm) {

			return VsanVdsGetMigrationPlan(
				cluster,
				vswitchName,
				vdsName,
				vmnicDevices,
				infraVm,
				(EvteTo.Vim.ManagedObjectReference) null,
				(EvteTo.Vim.ManagedObjectReference[]) null);
		}

		/// <summary>
		/// Same as the five-argument overload, except that vds is supplied and only hosts is null.
		/// </summary>
		public VsanVdsMigrationPlan VsanVdsGetMigrationPlan(
				EvteTo.Vim.ManagedObjectReference cluster,
				System.String vswitchName,
				System.String vdsName,
				System.String[] vmnicDevices,
				EvteTo.Vim.ManagedObjectReference[] infraVm,
				EvteTo.Vim.ManagedObjectReference vds) {

			return VsanVdsGetMigrationPlan(
				cluster,
				vswitchName,
				vdsName,
				vmnicDevices,
				infraVm,
				vds,
				(EvteTo.Vim.ManagedObjectReference[]) null);
		}

		/// <summary>
		/// Delegates to the eight-argument VsanVdsMigrateVss with vds and hosts both null.
		/// </summary>
		public EvteTo.Vim.ManagedObjectReference VsanVdsMigrateVss(
				EvteTo.Vim.ManagedObjectReference cluster,
				VsanVdsMigrationPlan migrationPlan,
				System.String vswitchName,
				System.String vdsName,
				System.String[] vmnicDevices,
				EvteTo.Vim.ManagedObjectReference[] infraVm) {

			return VsanVdsMigrateVss(
				cluster,
				migrationPlan,
				vswitchName,
				vdsName,
				vmnicDevices,
				infraVm,
				(EvteTo.Vim.ManagedObjectReference) null,
				(EvteTo.Vim.ManagedObjectReference[]) null);
		}

		/// <summary>
		/// Supplies vds and leaves only hosts null, then delegates to the eight-argument version.
		/// </summary>
		public EvteTo.Vim.ManagedObjectReference VsanVdsMigrateVss(
				EvteTo.Vim.ManagedObjectReference cluster,
				VsanVdsMigrationPlan migrationPlan,
				System.String vswitchName,
				System.String vdsName,
				System.String[] vmnicDevices,
				EvteTo.Vim.ManagedObjectReference[] infraVm,
				EvteTo.Vim.ManagedObjectReference vds) {

			return VsanVdsMigrateVss(
				cluster,
				migrationPlan,
				vswitchName,
				vdsName,
				vmnicDevices,
				infraVm,
				vds,
				(EvteTo.Vim.ManagedObjectReference[]) null);
		}

	}
}
