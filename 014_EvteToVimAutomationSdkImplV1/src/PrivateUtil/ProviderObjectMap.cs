using System;
using System.Collections.Generic;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.PrivateUtil
{
   /// <summary>
   /// A class that is used to map powercli core service objects to theit corresponding service providers.
   /// The CleanUp method that is called from within RegisterDependency removes pais 
   /// that have reference to object that are no longer alive and optimizes the data structure by deletion of
   /// empty lists.
   /// </summary>
   public class ProviderObjectMap<TObject, TProvider>
   {
      // Leave this many requests until the next cleanup. We perform cleanup to deal
      // with memory issues - we don't want to consume too much memory by storing
      // data on objects that are possibly dead already.
      private const int MinCleanupPeriod = 100;

      #region Nested pairing type

      /// <summary>
      /// Both references are weak, so the map never keeps a task or its provider alive. A collected
      /// provider makes the lookup fail as if no provider was registered.
      /// </summary>
      private struct ObjectProviderPair
      {
         private WeakReference _obj;
         private WeakReference _provider;

         public ObjectProviderPair(TObject obj, TProvider provider)
         {
            _obj = new WeakReference(obj);
            _provider = new WeakReference(provider);
         }

         /// <summary>
         /// A weak reference to the object instance
         /// </summary>
         public WeakReference Obj
         {
            get { return _obj; }
         }

         /// <summary>
         /// A weak reference to the provider instance
         /// </summary>
         public WeakReference Provider
         {
            get { return _provider; }
         }
      }

      #endregion

      #region private data members

      /// <summary>
      /// The map containing all associations between tasks and providers.
      /// The hash code of the task is used as a key and the value in the hash is
      /// a list of all tasks having this hash code and their corresponding 
      /// providers.
      /// </summary>
      private Dictionary<int, List<ObjectProviderPair>> _map =
         new Dictionary<int, List<ObjectProviderPair>>();

      /// <summary>
      /// How many "Register" requests until the next cleanup
      /// </summary>
      private int _cleanupRequestsUntilNextCleanup = MinCleanupPeriod;

      #endregion

      #region Public API

      /// <summary>
      /// Registers an association between an object and a provider and thus
      /// establishes a mapping that can be used to determine which provider
      /// should be used when the object is the argument of a core service call.
      /// </summary>
      /// <param name="obj">The object that the provider provides itmlements.</param>
      /// <param name="provider">The provider for the object argument.</param>
      /// <returns>boolean to check if record in _map already exists or not.</returns>
      public bool RegisterDependency(TObject obj, TProvider provider)
      {
         // Cleanup runs before taking the lock for registration, which can prune the very bucket
         // about to be used; a pruned bucket is simply recreated.
         CleanUp();

         lock (this)
         {
            int hash = obj.GetHashCode();

            // Get the appropriate record in the _map
            List<ObjectProviderPair> recordsForHash;
            if (!_map.TryGetValue(hash, out recordsForHash))
            {
               // There are no records for this object. Create them.
               recordsForHash = new List<ObjectProviderPair>();
               _map.Add(hash, recordsForHash);
            }
            // Look to see whether the exact same object and provider dependency exist
            bool recordFound = false;
            foreach (ObjectProviderPair dependency in recordsForHash)
            {
               // We check if the same object is passed since we do not want to treat
               // objects that are equal but not the same as identical
               if ((object)obj == dependency.Obj.Target)
               {
                  // The same object and provider already have association. -> Do nothing
                  recordFound = true;
                  break;
               }
            }

            // This is a new entry add new record
            if (!recordFound)
            {
               recordsForHash.Add(new ObjectProviderPair(obj, provider));
            }

            // Returns true only when a new pair was added.
            return !recordFound;
         }
      }

      /// <summary>
      /// Gets the provider for a given object, if one is found.
      /// </summary>
      /// <param name="obj">The object, the provider for which is to be found.</param>
      /// <returns>The provider for the object.</returns>
      public TProvider GetProviderByObject(TObject obj)
      {
         lock (this)
         {
            object returnProvider = null;

            int hash = obj.GetHashCode();

            // Get the appropriate record in the map
            List<ObjectProviderPair> recordsForHash;
            if (_map.TryGetValue(hash, out recordsForHash))
            {
               foreach (ObjectProviderPair dependency in recordsForHash)
               {
                  // A dead entry has a null Target, and a live obj is never null, so collected
                  // entries never match here.
                  if ((object)obj == dependency.Obj.Target)
                  {
                     returnProvider = dependency.Provider.Target;
                     break;
                  }
               }
            }

            // Reports both cases the same way: no entry found, or the provider has been collected.
            if (returnProvider == null)
            {
               throw new InvalidOperationException("The object has no provider associated.");
            }

            return (TProvider)returnProvider;
         }
      }

      #endregion

      #region Private methods
      private void CleanUp()
      {
         lock (this)
         {
            // Counts down once per call and does real work only when it reaches zero.
            if (_cleanupRequestsUntilNextCleanup > 0)
            {
               _cleanupRequestsUntilNextCleanup--;
               return;
            }

            // Clean up pairings to "dead" objects
            List<int> listOfHashesWithoutAliveRecords = new List<int>();

            // Iterate the _map and remove the records of dead objects
            foreach (KeyValuePair<int, List<ObjectProviderPair>> hashObjectPair in _map)
            {
               for (int i = 0; i < hashObjectPair.Value.Count; i++)
               {
                  if (!hashObjectPair.Value[i].Obj.IsAlive)
                  {
                     hashObjectPair.Value.RemoveAt(i);
                     // Stepping the index back keeps the element that shifted into slot i from
                     // being skipped.
                     i--;
                  }
               }

               // If there is no record in the list for this hash it must be removed also
               if (hashObjectPair.Value.Count == 0)
               {
                  listOfHashesWithoutAliveRecords.Add(hashObjectPair.Key);
               }
            }

            // Remove the references to the empty records in the dictionary
            foreach (int hash in listOfHashesWithoutAliveRecords)
            {
               _map.Remove(hash);
            }

            // The next period equals the number of surviving pairs, with a floor of 100. For
            // example, 250 live pairs means 250 registrations pass before the next sweep, while 30
            // live pairs gives 100.
            _cleanupRequestsUntilNextCleanup = 0;

            foreach (List<ObjectProviderPair> list in _map.Values)
            {
               if (list != null)
               {
                  _cleanupRequestsUntilNextCleanup += list.Count;
               }
            }

            if (_cleanupRequestsUntilNextCleanup < MinCleanupPeriod)
            {
               _cleanupRequestsUntilNextCleanup = MinCleanupPeriod;
            }
         }
      }

      #endregion
   }
}
