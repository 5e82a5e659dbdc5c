/*
 * Groups objects by the connection distinguished name taken from each object's Uid, keeping the
 * input order inside each list; a null input gives an empty dictionary.
 */
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class ClientMapper
   {
      public static Dictionary<string, List<T>> GetMosByClient<T> (IList<T> objs) where T : VIObjectCore
      {
         var result = new Dictionary<string, List<T>>();

         if (objs != null)
         {
            foreach (T mo in objs)
            {
               List<T> list;

               string clientDn = DistinguishedName.GetConnectionDn(mo.Uid);

               // The first object seen for a connection creates that connection's list, and later
               // objects with the same name join it.
               if (result.ContainsKey(clientDn))
               {
                  list = result[clientDn];
               }
               else
               {
                  list = new List<T>();
                  result.Add(clientDn, list);
               }

               list.Add(mo);
            }
         }

         return result;
      }
   }
}
