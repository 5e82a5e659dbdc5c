namespace EvteTo.VimAutomation.Sdk.Impl.V1.PrivateUtil
{
    using System.Collections.Generic;

    /// <summary>
    /// Groups values by key; each key maps to a list that exists only once a value is added, so no
    /// key ever holds an empty list through Add.
    /// </summary>
    public class KeyToListMap<TKey, TValue>
    {
        // Add a value to the list of the specified key. Returns true if the key is new, false if key existed.
        public bool Add(TKey key, TValue value)
        {
            bool keyAdded = false;
            List<TValue> valueList;
            if (! _dictionary.TryGetValue(key, out valueList))
            {
                keyAdded = true;
                valueList = new List<TValue>();
                // Registering the new list before adding to it means the value lands in the stored
                // list, not a copy.
                _dictionary.Add(key, valueList);
            }
            valueList.Add(value);
            return keyAdded;
        }

        /// <summary>
        /// Returns the live table, so callers' edits change this map directly.
        /// </summary>
        public Dictionary<TKey, List<TValue>> InternalDictionary
        {
            get { return _dictionary; }
        }

        private Dictionary<TKey, List<TValue>> _dictionary = new Dictionary<TKey, List<TValue>>();
    }
}
