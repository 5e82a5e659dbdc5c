/*
 * Wraps a string as a Datacenter. The constructor forwards the string to the StringWrapperImpl
 * base, and every Datacenter member declared here, including LockUpdates and UnlockUpdates, throws
 * NotImplementedException, so only the base class behaviour of the wrapped string is usable.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   public class StringWrapperDatacenter : StringWrapperImpl, Datacenter
   {
      /// <summary>
      /// No check on str happens here; whatever the base constructor accepts is accepted.
      /// </summary>
      public StringWrapperDatacenter(string str) : base(str)
      {
      }

      public string Id
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Name
      {
         get { throw new System.NotImplementedException(); }
      }

      public string ParentFolderId
      {
         get { throw new System.NotImplementedException(); }
      }

      public Folder ParentFolder
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Uid
      {
         get { throw new System.NotImplementedException(); }
      }

      public object ExtensionData
      {
         get { throw new System.NotImplementedException(); }
      }

      public void LockUpdates()
      {
         throw new System.NotImplementedException();
      }

      public void UnlockUpdates()
      {
         throw new System.NotImplementedException();
      }

      public System.Collections.Generic.IDictionary<string, string> CustomFields
      {
         get { throw new System.NotImplementedException(); }
      }
   }
}
