using System;
using System.Collections;
using System.Collections.Generic;

using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class MoHelper
   {
      /// <summary>
      /// Helper function to convert a collection of objects of a type T using ConvertToVersion
      /// </summary>
      /// <typeparam name="T">Destination type</typeparam>
      /// <param name="collection">Collection</param>
      public static List<T> ConvertToVersion<T>(IEnumerable collection) where T : VIObjectCore
      {
         // A null collection yields null, not an empty list.
         List<T> returnList = null;
         if (collection != null)
         {
            returnList = new List<T>();
            // Every item is cast, so an element of another type throws InvalidCastException
            // instead of being skipped.
            foreach (VersionedObjectInterop item in collection)
            {
               // Null items stay in the list as default(T), so the output keeps the input's count
               // and order.
               returnList.Add(item == null ? default(T) : item.ConvertToVersion<T>());
            }
         }

         return returnList;
      }

      /// <summary>
      /// Helper function to convert an object's type using ConvertToVersion
      /// </summary>
      /// <typeparam name="T">Destination type</typeparam>
      /// <param name="obj">Object</param>
      public static T ConvertToVersion<T>(VIObjectCore obj) where T : VIObjectCoreInterop
      {
         T destinationObj = default(T);
         if(obj != null)
         {
            // The cast throws if obj is not a VersionedObjectInterop.
            destinationObj = ((VersionedObjectInterop)obj).ConvertToVersion<T>();
         }
         return destinationObj;
      }
   }
}
