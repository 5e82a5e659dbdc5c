using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   /// <summary>
   /// Map that can be read by key or by value, with both keys and values kept unique. Add plus
   /// IEnumerable let it take a collection initializer.
   /// </summary>
   public class TwoWayDictionary<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
   {

       #region readOnlyVariables

        /// <summary>
        /// Dictionary
        /// </summary>
       private readonly IDictionary<TKey, TValue> _dictionary;
        /// <summary>
        /// 1-way function - takes key as input and retrieves the value 
        /// </summary>
       private readonly Func<TKey, TValue> _getValueWhereKey;
        /// <summary>
        /// 2-way function - takes value as input and retrieves the key
        /// </summary>
       private readonly Func<TValue, TKey> _getKeyWhereValue;
       #endregion

        /// <summary>
        /// Constructor
        /// </summary>
       public TwoWayDictionary()
       {
            // The reverse lookup below checks every entry, so lookup by value takes linear time.
            // Single throws InvalidOperationException when no value matches.
            _dictionary = new Dictionary<TKey,TValue>();
            //Assign func, takes key as input
            _getValueWhereKey = (strValue) => _dictionary[strValue];                
            //Assign func takes value as input
            _getKeyWhereValue = (intValue) => _dictionary.Where(kvp => Equals(kvp.Value, intValue)).Select(kvp => kvp.Key).Single();         
       }


        /// <summary>
        /// Add to dictionary - TKey, TValue must be unique
        /// </summary>
       public void Add(TKey key, TValue value)
       {
          // A repeated value throws before anything is stored. A repeated key throws
          // ArgumentException from the inner Dictionary.
          bool keyExists = _dictionary.Values.Any(dictValue => Equals(value, dictValue));
          if (!keyExists)
          {
             _dictionary.Add(key, value);
          }
          else throw new InvalidOperationException("Value must be unique");
       }

        /// <summary>
        /// Returns value for a key - syntax: TValue val = twoWayDictInstance[myKey];  (where myKey is type TKey)
        /// </summary>
       public TValue this[TKey key]
       {
          // A missing key throws KeyNotFoundException, so call Contains first when the key may be
          // absent.
          get { return  _getValueWhereKey(key); }
       }


        /// <summary>
        /// Returns key for a value - syntax:  TKey val = twoWayDictInstance[myValue];    (type TValue)
        /// </summary>
       public TKey this[TValue value]
       {
          get { return _getKeyWhereValue(value); }
       }


       public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
       {
          return _dictionary.GetEnumerator();
       }

       IEnumerator IEnumerable.GetEnumerator()
       {
          return _dictionary.GetEnumerator();
       }

       public bool Contains(TKey key)
       {
          return _dictionary.ContainsKey(key);
       }

       /// <summary>
       /// Matches values with the default equality comparer, like the reverse indexer.
       /// </summary>
       public bool Contains(TValue value)
       {
          return _dictionary.Values.Contains(value);
       }
   }
}
