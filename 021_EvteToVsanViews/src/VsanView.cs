namespace EvteTo.Vsan.Views {
	using System;
	using System.Reflection;
	using System.Diagnostics;
	using VsanBindingApi  = VsanApi;
	using Vsan65BindingApi= VsanApi_650;
	using Vsan65          = EvteTo.Vsan.Views;


	// Vsan View interface
	public interface IVsanView
	{
		// Reference to the Managed Object this view represents
		EvteTo.Vim.ManagedObjectReference MoRef { get; }

	}


	// Vsan View base class.
	public class VsanView : IVsanView
	{
		/// <summary>
		/// Every view holds the client it was created with. ServiceProxy, IsVsanNamespace and
		/// ApiVersion are all read through this client on each call.
		/// </summary>
		private VsanClient _vsanClient;
		private EvteTo.Vim.ManagedObjectReference _moRef;
		/// <summary>
		/// View namespace and assembly are static because all views share one assembly, so one
		/// lookup serves every instance.
		/// </summary>
		private static string _vsanViewNamespace;
		private static Assembly _vsanViewAssembly;
		/// <summary>
		/// Binding namespace and assembly are per instance because they depend on which binding
		/// namespace this view's client uses.
		/// </summary>
		private Assembly _vsanBindingAssembly;
		private string _vsanBindingNamespace;

		/// <summary>
		/// Gets the vSAN client
		/// </summary>
		public virtual VsanClient Client
		{
			get { return _vsanClient; }
		}

		/// <summary>
		/// Reference to the Managed Object this view represents
		/// </summary>
		public virtual EvteTo.Vim.ManagedObjectReference MoRef
		{
			get { return _moRef; }
		}

		/// <summary>
		/// Gets the service proxy for the vSAN managed object.
		/// </summary>
		protected virtual object ServiceProxy
		{
			get {
				// Returned untyped; each call site casts it to the port type of the binding
				// namespace it has just checked.
				return _vsanClient.VsanService;
			}
		}

		/// <summary>
		/// Determines if the use VsanVapi namespace (false: uses Vsan65Api)
		/// </summary>
		protected bool IsVsanNamespace {
			get {
				return _vsanClient.IsVsanNamespace;
			}
		}

		/// <summary>
		/// Vsan View constructor
		/// </summary>
		/// <param name="vsanClient">Vsan Client</param>
		/// <param name="moRef">
		/// Managed Object Reference to the target object</param>
		public VsanView(VsanClient vsanClient, EvteTo.Vim.ManagedObjectReference moRef)
		{
			_vsanClient = vsanClient;
			_moRef      = moRef;
		}

		/// <summary>
		/// Target namespace to look up view classes (not the core classes).
		/// </summary>
		internal static string VsanViewNamespace {
			[DebuggerStepThrough]
			get {
				// Computed lazily on first use. Concurrent first calls may each compute it, which
				// is harmless because they store the same value.
				if (string.IsNullOrEmpty(_vsanViewNamespace)) {
// Since view classes and core classes are in different namespaces the current
// technique is refer over a class that is in same assembly/namespace as all 
// views to determine the namespace.
					_vsanViewNamespace = typeof(VsanObjectInformation).Namespace;
				}
				return _vsanViewNamespace;
			}
		}

		/// <summary>
		/// Target assembly for view namespace
		/// </summary>
		internal static System.Reflection.Assembly VsanViewAssembly {
			[DebuggerStepThrough]
			get {
				if (_vsanViewAssembly == null) {
					_vsanViewAssembly = typeof(VsanObjectInformation).Assembly;
				}
				return _vsanViewAssembly;
			}
		}

		/// <summary>
		/// Target namespace to look up binding api classes (not the core classes).
		/// </summary>
		private string VsanBindingNamespace {
			get {
				// The namespace choice is cached on first use, so if the client's IsVsanNamespace
				// changed later, this view would keep converting to the first choice.
				if (string.IsNullOrEmpty(_vsanBindingNamespace)) {
					// The current binding types are chosen when IsVsanNamespace is true; otherwise
					// the older API binding types are used.
					_vsanBindingNamespace
						= IsVsanNamespace
						? typeof(VsanBindingApi.VsanObjectInformation).Namespace
						: typeof(Vsan65BindingApi.VsanObjectInformation).Namespace;
				}
				return _vsanBindingNamespace;
			}
		}

		/// <summary>
		/// Target assembly for binding api namespace
		/// </summary>
		private System.Reflection.Assembly VsanBindingAssembly {
			get {
				// Cached like the namespace and chosen by the same flag, so the two stay
				// consistent for this instance.
				if (_vsanBindingAssembly == null) {
					_vsanBindingAssembly
						= IsVsanNamespace
						? typeof(VsanBindingApi.VsanObjectInformation).Assembly
						: typeof(Vsan65BindingApi.VsanObjectInformation).Assembly;
				}
				return _vsanBindingAssembly;
			}
		}

		/// <summary>Converts view type to binding type</summary>
		internal object ToBindingType(object source) {
			// Converts from view types to binding types; the target type is looked up by name in
			// the binding namespace and assembly.
			return Vsan65.Convert.ToType(
				source, VsanBindingNamespace, VsanBindingAssembly); }

		/// <summary>Converts binding types to view types</summary>
		internal object ToViewType(object source) {
			// Converts the other way, looking up types in the shared view namespace and assembly.
			return Vsan65.Convert.ToType(
				source, VsanViewNamespace,   VsanViewAssembly);
		}

	}
}
