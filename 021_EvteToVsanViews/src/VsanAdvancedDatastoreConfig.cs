/*
 * Extends VsanDatastoreConfig with an array of remote datastore references.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanAdvancedDatastoreConfig : VsanDatastoreConfig {
      public EvteTo.Vim.ManagedObjectReference[] RemoteDatastores { get; set; }
   }
}
