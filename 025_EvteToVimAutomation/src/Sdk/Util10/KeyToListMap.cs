/*
 * Groups values under keys, keeping one list per key that holds every value added for it in
 * insertion order, duplicates included.
 */
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class KeyToListMap<TKey, TValue>
   {
      public bool Add(TKey key, TValue value)
      {
         bool keyAdded = false;

         List<TValue> values;
         if (!_dictionary.TryGetValue(key, out values))
         {
            keyAdded = true;
            values = new List<TValue>();
            _dictionary.Add(key, values);
         }

         values.Add(value);

         // True only when this call created the key's list, that is, on the key's first Add.
         return keyAdded;
      }

      public IDictionary<TKey, List<TValue>> InternalDictionary
      {
         get
         {
            // Returns the live dictionary, so changes made through it alter this map.
            return _dictionary;
         }
      }

      private readonly IDictionary<TKey, List<TValue>> _dictionary = new Dictionary<TKey, List<TValue>>();
   }
}
