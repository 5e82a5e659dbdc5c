/*
 * View of an SRM remote site that adds nothing to SrmManagedObject beyond its two constructors.
 */
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views.Views
{
    public class SrmRemoteSite : SrmManagedObject 
   {
      public SrmRemoteSite() { }
      public SrmRemoteSite(ManagedObjectReference managedObjectReference, SrmClient client): base(managedObjectReference, client) 
      {

      }

   }
}
