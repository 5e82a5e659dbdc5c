using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   /// <summary>
   /// Surrogate for a datastore item given by its datastore path; String holds the path.
   /// </summary>
   public class StringWrapperDatastoreItem : StringWrapperImpl, DatastoreItem
   {
      public StringWrapperDatastoreItem(string str) : base(str)
      {
      }
   }
}
