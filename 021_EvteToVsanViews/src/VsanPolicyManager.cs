using Vim = EvteTo.Vim;

namespace EvteTo.Vsan.Views {
    using Vsan65Api = VsanApi_650;

    /// <summary>
    /// Server-side policy manager wrapper. It only binds the client and object reference through
    /// the base view and adds no calls of its own.
    /// </summary>
    public class VsanPolicyManager : VsanView {
        /// <summary>
        /// Creates a new local wrapper instance.
        /// </summary>
        /// <param name="vsanClient">The Vsan client.</param>
        /// <param name="moRef">A reference to this server side object.</param>
        public VsanPolicyManager(VsanClient vsanClient,
                                 Vim.ManagedObjectReference moRef)
           : base(vsanClient, moRef) {
        }
    }
}
