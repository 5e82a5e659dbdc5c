/*
 * Lets a string stand in for a Folder. The string goes to the StringWrapperImpl base, and every
 * Folder member, from Parent and the IsChildType flags to the update locks, throws
 * NotImplementedException.
 */
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   public class StringWrapperFolder : StringWrapperImpl, Folder
   {
      public StringWrapperFolder(string str) : base(str)
      {
      }

      /// <summary>
      /// Walking up the inventory through Parent stops here with an exception rather than a null
      /// parent, so a loop that ends on null does not end normally on a wrapper.
      /// </summary>
      public InventoryItem Parent
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool IsChildTypeVm
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool IsChildTypeComputeResource
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool IsChildTypeDatacenter
      {
         get { throw new System.NotImplementedException(); }
      }

      public bool IsChildTypeDatastore
      {
         get { throw new System.NotImplementedException(); }
      }

      /// <summary>
      /// Type and the four IsChildType flags all throw, so the folder kind cannot be read off a
      /// wrapper through any of them.
      /// </summary>
      public FolderType Type
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Id
      {
         get { throw new System.NotImplementedException(); }
      }

      public string Name
      {
         get { throw new System.NotImplementedException(); }
      }

      public string ParentId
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
