/*
 * Adds the XVC cluster client entries to the datastore spec.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VsanXvcClientConfig : VsanDatastoreSpec
   {
      public VsanXVCClientInfo[] XvcClusters { get; set; }
   }
}
