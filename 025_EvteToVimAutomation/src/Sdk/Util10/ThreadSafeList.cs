/*
 * Collects objects from several threads under one lock, taken on the inner list's SyncRoot, which
 * subclasses can also reach. GetAllItems hands the contents to a consumer and empties the list.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class ThreadSafeList
   {
      private readonly List<object> _items;
       
      protected object SyncRoot
      {
         get { return ((System.Collections.ICollection) _items).SyncRoot; }
      }

      public ThreadSafeList()
      {
         _items = new List<object>();
      }

      public virtual void Add(object item)
      {
         lock (SyncRoot)
         {
            _items.Add(item);
         }
      }

      public virtual void AddRange(IEnumerable<object> collection)
      {
         lock (SyncRoot)
         {
            _items.AddRange(collection);
         }
      }

      /// <summary>
      /// Copying and clearing inside one lock means each item is returned by exactly one call. When
      /// nothing was added since the last call, the result is an empty list.
      /// </summary>
      public List<object> GetAllItems()
      {
         List<object> items;

         lock (SyncRoot)
         {
            items = new List<object>(_items);
            _items.Clear();
         }

         return items;
      }
   }
}
